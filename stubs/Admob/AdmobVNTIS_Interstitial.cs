// Stand-in of the AdMob VNTIS ad plug-in's interstitial (not the plug-in itself): no ad is fetched;
// each one shown is counted and printed.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	/// <summary>The plug-in's Java object; its Call("showInterstitial") reaches showInterstitial.</summary>
	public static AndroidJavaObject jo;

	public static int InterstitialsShown;

	void Awake()
	{
		jo = new AndroidJavaObject(this);
	}

	public void showInterstitial()
	{
		InterstitialsShown++;
		Debug.Log("ad: interstitial shown");
	}
}
