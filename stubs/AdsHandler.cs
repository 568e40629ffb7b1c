// Stand-in for the game's ad handler over Chartboost and Unity Ads: it only logs which ad the game asked for.
using UnityEngine;

public class AdsHandler
{
	public static AdsHandler Instance = new AdsHandler();

	public void ShowChartbost()
	{
		Debug.Log("Ad: Chartboost");
	}

	public void ShowUnityAd()
	{
		Debug.Log("Ad: Unity Ads");
	}
}
