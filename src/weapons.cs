/*
 * Shows the gun picker: Start sets Count_open_guns from the lifetime kill count and reloads the
 * saved choice, and OnGUI draws four buttons down the left side. Open guns show a selected or
 * plain style and, when pressed, set Move's gun type and save its index under "gun" and
 * "selected_gun"; locked guns draw a lock style and do nothing.
 */
using UnityEngine;

public class weapons:MonoBehaviour
{
	
	public GUIStyle pistol,pistol_selected,uzy,uzy_lock,uzy_selected,ak,ak_lock,ak_selected,drb,drb_lock,drb_selected;

	public GUIStyle temp_pistol,temp_uzy,temp_drb,temp_ak;

	public static int Count_open_guns = 1;

	public static int selected_gun = 0;
	
	private float scale = 4f;
	
	// Use this for initialization
	void Start ()
	{
		int count = PlayerPrefs.GetInt ("zombie_main_deth_count");
		selected_gun=PlayerPrefs.GetInt ("selected_gun");
		// Each threshold overwrites the last, e.g. 1200 kills give 3; below 500 the value already
		// held stays.
		if (count >= 500) {
			Count_open_guns = 2;
		}
		
		if (count >= 1000) {
			Count_open_guns = 3;
		}
		
		if (count >= 1500) {
			Count_open_guns = 4;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Back returns to the "menu1" scene.
		if (Input.GetKeyDown (KeyCode.Escape))
			AutoFade.LoadLevel ("menu1", 1, 0.1f, Color.black);
	}
	
	void OnGUI ()
	{
		if (selected_gun == 0) {
			temp_pistol = pistol_selected;
		} else {
			temp_pistol = pistol;
		}
		
		// Buttons are squares a quarter of the screen width, a tenth of the width from the left,
		// at 24, 41, 58 and 75 percent down; e.g. 720 wide gives 180 pixels at x 72.
		if (GUI.Button (new Rect (Screen.width / 10, Screen.height * 0.24f, Screen.width / scale, Screen.width / scale), " ", temp_pistol)) {
			Move.CurrentTypeGuns = TypeGun.Pistol;
			Move.TypeGuns = TypeGun.Pistol;
			
			// Indexes 0 to 3 follow the button order.
			PlayerPrefs.SetInt ("gun", 0);
			selected_gun=0;
			PlayerPrefs.SetInt ("selected_gun", 0);

		}
		
		if (Count_open_guns >= 2) {
			if (selected_gun == 1) {
				temp_uzy = uzy_selected;
			} else {
				temp_uzy = uzy;
			}
			
			if (GUI.Button (new Rect (Screen.width / 10, Screen.height * 0.41f, Screen.width / scale, Screen.width / scale), "  ", temp_uzy)) {
				Move.CurrentTypeGuns = TypeGun.Uzy;
				Move.TypeGuns = TypeGun.Uzy;
			
				PlayerPrefs.SetInt ("gun", 1);
				selected_gun=1;
				PlayerPrefs.SetInt ("selected_gun", 1);
			}
		} else {
			// A locked slot uses the same rectangle, so the column does not shift as guns open.
			if (GUI.Button (new Rect (Screen.width / 10, Screen.height * 0.41f, Screen.width / scale, Screen.width / scale), "  ", uzy_lock)) {
			}
		}

		if (Count_open_guns >= 3) {
			
			if (selected_gun == 2) {
				temp_ak = ak_selected;
			} else {
				temp_ak = ak;
			}
			
			if (GUI.Button (new Rect (Screen.width / 10, Screen.height * 0.58f, Screen.width / scale, Screen.width / scale), "  ", temp_ak)) {
				Move.CurrentTypeGuns = TypeGun.Ak;
				Move.TypeGuns = TypeGun.Ak;
			
				PlayerPrefs.SetInt ("gun", 2);
				selected_gun=2;
				PlayerPrefs.SetInt ("selected_gun", 2);
			}
		} else {
			if (GUI.Button (new Rect (Screen.width / 10, Screen.height * 0.58f, Screen.width / scale, Screen.width / scale), "  ", ak_lock)) {
			}
		}

		if (Count_open_guns >= 4) {
			
			if (selected_gun == 3) {
				temp_drb = drb_selected;
			} else {
				temp_drb = drb;
			}
			
			if (GUI.Button (new Rect (Screen.width / 10, Screen.height * 0.75f, Screen.width / scale, Screen.width / scale), "  ", temp_drb)) {
				Move.CurrentTypeGuns = TypeGun.Drb;
				Move.TypeGuns = TypeGun.Drb;
			
				PlayerPrefs.SetInt ("gun", 3);
				selected_gun=3;
				PlayerPrefs.SetInt ("selected_gun", 3);
			}
		} else {
			if (GUI.Button (new Rect (Screen.width / 10, Screen.height * 0.75f, Screen.width / scale, Screen.width / scale), "  ", drb_lock)) {
			}
		}
	}
}
