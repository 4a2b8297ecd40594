using UnityEngine;

public class clickToShowMargin : MonoBehaviour {

	private AdmobVNTIS _ref;

	// Use this for initialization
	void Start () {
		// Make sure 'AdmobVNTISObject' is present in the scene heirarchy and not disabled.
		_ref = (AdmobVNTIS) GameObject.Find ("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		// Sets both margins to 0.3; what the values are measured in is up to AdmobVNTIS.
		_ref.setMargins (0.3f, 0.3f);
	}
}
