/*
 * Initializes Unity Ads on start, then shows an ad on request once the service reports ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsScript : MonoBehaviour {

    public GameControllerScript gameController;

    void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    public void ShowAd() {

        // If no ad is ready, it only logs and does not retry.
        if (Advertisement.IsReady())
            Advertisement.Show();
        else
            Debug.Log("Advertisment is not ready.");
    }
        
}
