using UnityEngine;
using Prime31;
using UnityEngine.Advertisements;


public class GameConfigs : MonoBehaviour {
	public static GameConfigs mee = null; //Static instance of GameConfigs which allows it to be accessed by any other script.
	public static bool LoadedNextScene =false;
	private bool needMenuAd =false;
	private int ourad;

	//Awake is always called before any Start functions
	void Awake()
	{
		//Sets this to not be destroyed when reloading scene
		DontDestroyOnLoad(gameObject);
		mee = this;

	}

	void Start(){
		Invoke ("RequestAdmob", 0.2f);
		Invoke ("LoadMenu", 0.5f);
		if(!PlayerPrefs.HasKey("isFirstTimeLaunch"))
		{
			PlayerPrefs.SetInt("isFirstTimeLaunch",1);
		}

	}

	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}


	void LoadMenu()
	{
		Application.LoadLevel ("Menu");
	}

	void RequestAdmob(){
		//Set AdMobId here.
		if(PlayerPrefs.GetInt("NoAdsBuy")!=1){
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
		}
	}

	public void ShowAd()
	{
		Debug.Log ("in  Show ad...");

		if(PlayerPrefs.GetInt("isFirstTimeLaunch")!=1 && PlayerPrefs.GetInt("NoAdsBuy")!=1)
		{
			if(AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
				// Until this new request is ready, ShowAd falls back to Unity Ads.
				Invoke("RequestAdmob",3*60); //request a new ad after 3 min
			}
			else
			{
				UnityEngine.Advertisements.Advertisement.Show();
			}
		}

		// This is set on every call, so the first ShowAd after a fresh install only clears the
		// first-launch flag and never shows an ad.
		PlayerPrefs.SetInt("isFirstTimeLaunch",2);
	}

}
