// Stand-in for Unity Ads (video ads): always ready; a shown video is printed and counts as watched to the end.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady()
        {
            return true;
        }

        public static void Show()
        {
            Debug.Log("Video ad shown, watched to the end");
        }
    }
}
