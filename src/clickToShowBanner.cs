using UnityEngine;

public class clickToShowBanner : MonoBehaviour {

	private AdmobVNTIS _ref;

	// Use this for initialization
	void Start () {
		// Make sure 'AdmobVNTISObject' is present in the scene heirarchy and not disabled.
		_ref = (AdmobVNTIS) GameObject.Find ("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		_ref.showBanner ();
		// Shows 0.3 of screen width and height as text, e.g. "300 360" on a 1000x1200 screen.
		this.guiText.text = (0.3 * Screen.width) + " " + (0.3 * Screen.height);
	}
}
