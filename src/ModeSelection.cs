/*
 * Drives the mode selection screen. Awake shows the banner and preloads an interstitial that Start
 * displays. The buttons show a loading object and load scene 0, 2 or 3. The "IsWorldCup"
 * preference records the chosen mode, and Update disables the matching button every frame.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
public class ModeSelection : MonoBehaviour {
    public GameObject loading;
    public Button WorldCup;
    public Button tornament;
	// Use this for initialization
    void Awake()
    {
        MoPubAds.showBanner();
        MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
    }
	void Start () {
        MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
	}
	
	// Update is called once per frame
	void Update () {
	    // A missing key reads as 0, so neither button is disabled. A value of 1, stored by
	    // TornamentSelect, disables WorldCup, and 2, stored by WorldCupFun, disables tornament.
	    // Nothing here sets them back to interactable.
	    if(PlayerPrefs.GetInt("IsWorldCup") == 1)
        {
            WorldCup.interactable = false;
        }
        else if (PlayerPrefs.GetInt("IsWorldCup") == 2)
        {
            tornament.interactable = false;
        }
	}

    public void BackToMain()
    {
        loading.SetActive(true);
        Application.LoadLevel(0);
    }

    public void OnoToOneMode()
    {
        loading.SetActive(true);
        Application.LoadLevel(2);
    }

    public void TornamentSelect()
    {
        PlayerPrefs.SetInt("IsWorldCup", 1);

        loading.SetActive(true);
        Application.LoadLevel(3);
    }

    public void WorldCupFun()
    {
        PlayerPrefs.SetInt("IsWorldCup", 2);

        loading.SetActive(true);
        Application.LoadLevel(3);
    }
}
