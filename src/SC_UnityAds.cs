/*
 * Initializes Unity Ads with the Android game ID when the platform supports it, and shows a
 * rewarded video on request, counting each fully watched ad in saved data.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class SC_UnityAds : MonoBehaviour {
    public string GameIdAndroid;
    public string GameIdIphone;

    void Awake() {
        if (Advertisement.isSupported) {
            // The second argument turns test mode off.
            Advertisement.Initialize(GameIdAndroid, false);
            Debug.Log("Unity Ads Init OK");
        } else {
            Debug.Log("Unity Ads Platform not supported");
        }
    }
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {

    }

    public static void ShowRewardedAd() {
        ShowRewardedAd_Android();
    }

    public static void ShowRewardedAd_Android() {
        // If the rewardedVideo placement is not ready, nothing is shown and no result callback
        // runs.
        if (Advertisement.IsReady("rewardedVideo")) {
            var options = new ShowOptions { resultCallback = HandleShowResult_Android };
            Advertisement.Show("rewardedVideo", options);
        }
    }
    static void HandleShowResult_Android(ShowResult result) {
        switch (result) {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // A negative stored count is raised to 0 before the increment, and DougaSave
                // writes the new count to PlayerPrefs at once.
                if (SC_SaveData.DougaCount < 0) {
                    SC_SaveData.DougaCount = 0;
                }
                SC_SaveData.DougaCount++;
                SC_SaveData.DougaSave();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
