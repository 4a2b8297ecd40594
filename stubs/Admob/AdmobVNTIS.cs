// Stand-in of the AdMob VNTIS ad plug-in (not the plug-in itself): no ad is fetched from anywhere;
// each call keeps its state and prints what it did.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool BannerShown;
	public float MarginX, MarginY;
	public Rules[] CurrentRules = new Rules[0];

	public void showBanner()
	{
		BannerShown = true;
		Debug.Log("ad: banner shown");
	}

	public void hideBanner()
	{
		BannerShown = false;
		Debug.Log("ad: banner hidden");
	}

	public void setMargins(float x, float y)
	{
		MarginX = x;
		MarginY = y;
		Debug.Log("ad: margins " + x + " " + y);
	}

	public void setRules(Rules[] rules, int count)
	{
		CurrentRules = new Rules[count];
		System.Array.Copy(rules, CurrentRules, count);
		Debug.Log("ad: rules " + string.Join(" ", CurrentRules));
	}
}
