/*
 * Destroys TargetObject when the OnTriggerEnter message arrives.
 */
using UnityEngine;

public class destroi : MonoBehaviour {
	public GameObject TargetObject;

	private void OnTriggerEnter() {
		Destroy (TargetObject);
	}
}
