/*
 * Shows an AdmobVNTIS_Interstitial ad when this object is clicked. Start finds that component by
 * its scene object's name.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	private AdmobVNTIS_Interstitial _ref;

	void Start() {
		_ref = (AdmobVNTIS_Interstitial) GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}

	void OnMouseDown() {
		_ref.showInterstitial ();
	}
}
