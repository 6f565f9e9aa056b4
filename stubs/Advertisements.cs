// Stand-in for Unity Ads (ad service): every placement is ready and every video is watched.
namespace UnityEngine.Advertisements
{
    using System;

    public enum ShowResult
    {
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string placement) => true;
        public static void Show(string placement, ShowOptions options)
        {
            Console.WriteLine("Video watched: " + placement);
            options.resultCallback(ShowResult.Finished);
        }
    }
}
