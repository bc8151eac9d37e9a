using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// This class is used to show the ads.
/// This class is singleton class.
/// </summary>
public class AdsHandler{
	private static AdsHandler instance;
	private AdsHandler(){
		
	}
	public static AdsHandler Instance{
		get{
			if (instance == null) {
				instance = new AdsHandler ();
			}
			return instance;
		}
	}
	/// <summary>
	/// Shows a Unity Ads video.
	/// </summary>
	public void ShowUnityAd(){
		Advertisement.Show ();
	}
	/// <summary>
	/// Shows a Chartboost interstitial.
	/// </summary>
	public void ShowChartbost(){
		Chartboost.showInterstitial (CBLocation.Default);
	}
	public void ShowIntestitial(){
		ShowChartbost ();
	}
    
}
