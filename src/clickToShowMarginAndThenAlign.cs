using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	private AdmobVNTIS _ref;

	// Use this for initialization
	void Start () {
		// Make sure 'AdmobVNTISObject' is present in the scene heirarchy and not disabled.
		_ref = (AdmobVNTIS) GameObject.Find ("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}

	void OnMouseDown() {
		// The margin is set first, then one bottom-align rule; the count passed, 1, matches the
		// array length.
		_ref.setMargins (0.1f, 0);
		AdmobVNTIS.Rules[] rule = new AdmobVNTIS.Rules[1];
		rule[0] = AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM;
		_ref.setRules (rule, 1);
	}
}
