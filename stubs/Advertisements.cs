// Stands in for Unity Ads, a service that is not rebuilt: an ad is ready once the service was
// initialized, and showing one prints its placement and reports Finished, or the result that a
// test's own call set for the next ad.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        static ShowResult next = ShowResult.Finished;

        public static bool isSupported
        {
            get { return true; }
        }

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad: " + placementId);
            ShowResult result = next;
            next = ShowResult.Finished;
            options.resultCallback(result);
        }

        public static void SetNextResult(ShowResult result)
        {
            next = result;
        }

        internal static void Reset()
        {
            initialized = false;
            next = ShowResult.Finished;
        }
    }
}
