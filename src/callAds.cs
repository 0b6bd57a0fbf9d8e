using UnityEngine;

public class callAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// PlayerPrefs flags act as one-shot requests. Each is reset to 0 after acting, so it fires
		// once per request.
		if( PlayerPrefs.GetInt("AdmobInterstitial") == 1){

						AdsManager.SharedObject ().ShowChartboostInterstitial ();
						PlayerPrefs.SetInt ("AdmobInterstitial", 0);
				}
		
		if( PlayerPrefs.GetInt("HideBanner") == 1){
			
			AdsManager.SharedObject ().HideBanner ();
			PlayerPrefs.SetInt ("HideBanner", 0);
		}
	

	}
}
