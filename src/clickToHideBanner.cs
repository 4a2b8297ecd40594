using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	private AdmobVNTIS _ref;

	// Use this for initialization
	void Start () {
		// Make sure 'AdmobVNTISObject' is present in the scene heirarchy and not disabled.
		_ref = (AdmobVNTIS) GameObject.Find ("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	/// <summary>
	/// Runs when this object's collider is clicked or tapped and hides the banner.
	/// </summary>
	void OnMouseDown() {
		_ref.hideBanner ();
	}
}
