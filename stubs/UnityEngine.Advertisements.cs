// Plain stand-in for Unity Ads: no ad is fetched or shown; Show hands the callback the viewer's result.
using System;

namespace UnityEngine.Advertisements {
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement {
        static string gameId;

        // The host's part: how the viewer ends the next ad.
        public static ShowResult viewerResult = ShowResult.Finished;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) => Advertisement.gameId = gameId;

        public static bool IsReady(string placementId) => gameId != null;

        public static void Show(string placementId, ShowOptions showOptions) => showOptions.resultCallback(viewerResult);
    }
}
