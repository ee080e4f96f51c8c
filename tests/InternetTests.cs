/*
 * Tests InternetController's page fetch and connection check against a local HTTP server that
 * answers a single request. Serve finds a free port, listens on it, answers on a background task
 * and returns what the call gives for that port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Assets.Scripts.Core.InternalControllers;
using Xunit;

public class InternetTests
{
    /// <summary>
    /// A marker attribute plus 100 filler characters, so the page is longer than 80 characters.
    /// </summary>
    private static readonly string Page = "<html itemtype=\"http://schema.org/WebPage\">" + new string('x', 100);

    // Answers one request on a free port of this machine, whatever host it names, with the given status and body.
    private static T Serve<T>(int status, string body, Func<int, T> call)
    {
        // Port 0 lets the system pick a free port; the listener is stopped at once so HttpListener
        // can take that port.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        using (var listener = new HttpListener())
        {
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            // GetContext is called once, so each Serve answers one request only.
            Task.Run(() =>
            {
                var context = listener.GetContext();
                context.Response.StatusCode = status;
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
            return call(port);
        }
    }

    [Fact]
    public void PageGivesItsFirst80CharactersAndErrorsGiveNothing()
    {
        var internet = InternetController.Initiates;

        Assert.Equal(Page.Substring(0, 80), Serve(200, Page, port => internet.GetHtmlFromUri("http://127.0.0.1:" + port + "/")));
        Assert.Equal(string.Empty, Serve(404, Page, port => internet.GetHtmlFromUri("http://127.0.0.1:" + port + "/")));
        // Port 1 or 2, never the served one, so the request fails and the fetch gives an empty
        // string.
        Assert.Equal(string.Empty, Serve(200, Page, port => internet.GetHtmlFromUri("http://127.0.0.1:" + (port == 1 ? 2 : 1) + "/")));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ConnectionIsThereWhenThePageHasTheMarker(bool marked)
    {
        var proxy = WebRequest.DefaultWebProxy;
        try
        {
            // Renaming the domain removes the marker that the check looks for.
            var body = marked ? Page : Page.Replace("schema.org", "example.org");
            Assert.Equal(marked, Serve(200, body, port =>
            {
                // The default proxy is pointed at the local server so the check's request gets the
                // served body; the finally block puts the old proxy back for other tests.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                return InternetController.Initiates.InternetConnetionAvaliable();
            }));
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
