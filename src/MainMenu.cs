/*
 * Drives the main menu. Awake sets up a MoPub banner and preloads two interstitials, which Start
 * and the Escape handler later show. Escape toggles between the menu buttons and an exit dialog;
 * Yes quits and No restores the menu. PlayButton sets the static isBack before loading scene 1, so
 * the gameplay-end interstitial shows when the menu loads again.
 */
using UnityEngine;


public class MainMenu : MonoBehaviour {
	
	private Ray ray;
	private RaycastHit hit;
	public GameObject[] btn;
	public GameObject dialogexit;
	public GameObject MainMenuPanel;
	private bool Exitadd;
	/// <summary>
	/// Being static, this survives scene loads. It is false on first launch, so Start skips the
	/// interstitial that time.
	/// </summary>
	public static bool isBack;
    public static bool ads = false;
    void Awake()
    {
        MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
        MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.loadAd(MoPubAds._interstitialOnExit);
    }

	// Use this for initialization
	void Start ()
	{
        MoPubAds.showBanner();
        if(isBack)
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
	}
	
	// Update is called once per frame
	void Update () {
        // Pressing Escape while the exit dialog is open acts like No, so repeated presses switch
        // the menu and dialog back and forth.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!dialogexit.activeSelf)
            {
                MoPubAds.showAd(MoPubAds._interstitialOnExit);
                MainMenuPanel.SetActive(false);
                dialogexit.SetActive(true);
                foreach (GameObject a in btn)
                {
                    a.SetActive(false);
                }
            }
            else{
                NoButton();
            }
        }
	
	
	
	
	}
	
	public void PlayButton(){
        isBack = true;
        Application.LoadLevel(1);
		
	}
	
	public void FeedBackButton(){
        AGameUtils.SendFeedbackMail();
	}
	
	public void MoreAppsButton(){
        AGameUtils.moreAppsLink();
	}
	
	public void NoButton(){
		
		foreach(GameObject a in btn){
			a.SetActive(true);
		}
		MainMenuPanel.SetActive(true);
		dialogexit.SetActive(false);
	}
	
	
	public void YesButton(){
		
		Application.Quit();
	}
}
