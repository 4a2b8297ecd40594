using UnityEngine;

public class camera : MonoBehaviour {
	public Camera mainCamera;
	public GameObject player;

	void Update () {

        if (!Coll.IsPlaingGame)
        {
			// Only applied while not playing, taking the player's turn about z.
			mainCamera.transform.rotation=new Quaternion(0,0,player.transform.rotation.z,player.transform.rotation.w);
        }
	}
}
