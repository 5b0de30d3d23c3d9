// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here. An ad is always
// ready, showing one prints a line, and a rewarded ad reports the result that `result` holds.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>What the next ads report: Finished, unless a test or the player sets another.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady() { return true; }
        public static bool IsReady(string placementId) { return true; }
        public static void Show() { Console.WriteLine("Ad shown"); }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Ad shown: " + placementId + ", " + result);
            options.resultCallback(result);
        }
    }
}
