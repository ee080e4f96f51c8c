/*
 * Checks for internet access by downloading the start of a known page and looking for a marker
 * string in it. GetHtmlFromUri makes a synchronous request, so the caller blocks until a response
 * arrives or the request fails.
 */
using System.Linq;
using System.Net;

namespace Assets.Scripts.Core.InternalControllers
{
    public class InternetController
    {
        private static InternetController _initiates = new InternetController();
        public static InternetController Initiates
        {
            get { return _initiates; }
            set
            {
                _initiates = value;
            }
        }

        public static InternetController GetInternetController()
        {
            return _initiates;
        }

        public string GetHtmlFromUri(string resource)
        {
            var html = string.Empty;
            var req = (HttpWebRequest)WebRequest.Create(resource);
            try
            {
                using (var resp = (HttpWebResponse)req.GetResponse())
                {
                    // Only status codes 200 through 298 count as success; any other code leaves
                    // the result empty.
                    var isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                    if (isSuccess)
                    {
                        using (var reader = new System.IO.StreamReader(resp.GetResponseStream()))
                        {
                            //We are limiting the array to 80 so we don't have
                            //to parse the entire html document
                            var cs = new char[80];
                            // A single Read fills at most 80 characters, and unfilled slots stay
                            // '\0' and are still appended below, so a success always yields 80
                            // characters.
                            reader.Read(cs, 0, cs.Length);
                            html = cs.Aggregate(html, (current, ch) => current + ch);
                        }
                    }
                }
            }
            catch
            {
                // A failure during the request or the read gives the same empty string as a
                // non-success status.
                return string.Empty;
            }
            return html;
        }

        public bool InternetConnetionAvaliable()
        {
            var htmlCode = GetHtmlFromUri("http://google.com");

            if (htmlCode == string.Empty)
            {
                return false;
            }

            // Online is reported only when the marker appears within those first 80 characters.
            return htmlCode.Contains("schema.org/WebPage") ? true : false;
        }

        public InternetController()
        {
            if (_initiates == null) _initiates = this;
        }
    }
}
