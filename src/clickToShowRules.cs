using UnityEngine;

public class clickToShowRules : MonoBehaviour {

	private AdmobVNTIS _ref;

	// Use this for initialization
	void Start () {
		// Make sure 'AdmobVNTISObject' is present in the scene heirarchy and not disabled.
		_ref = (AdmobVNTIS) GameObject.Find ("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		AdmobVNTIS.Rules[] rule = new AdmobVNTIS.Rules[2];
		rule[0] = AdmobVNTIS.Rules.ALIGN_PARENT_LEFT;
		rule[1] = AdmobVNTIS.Rules.CENTER_VERTICAL;
		// Left edge and vertical centre are combined; the count passed, 2, matches the array
		// length.
		_ref.setRules (rule, 2);
	}
}
