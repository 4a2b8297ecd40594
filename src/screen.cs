/*
 * Runs the main menu: Start activates Play Games, tries to sign in and restores saved kill counts
 * into Move, unlocking guns by the lifetime total. OnGUI draws buttons for the game, the weapons
 * screen and the leaderboard, plus a toggle for the saved GSensor flag.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class screen:MonoBehaviour
{
	
	public float timer;

	private float width = 3f;
	private float height = 8f;
	
	public static bool IsAuthentificate;

	public static int GSensor = 0;

	public GUIStyle play;
	public GUIStyle gun;
	public GUIStyle rating;
	public GUIStyle gsensor_active;
	public GUIStyle gsensor;
	public GUIStyle temp_sensor;

	private static int temp;
	private static Action<bool> ag;
	
	// Use this for initialization
	void Start ()
	{


		PlayGamesPlatform.Activate ();
		Authorizate ();

		int count= PlayerPrefs.GetInt ("zombie_main_deth_count");

		// Thresholds here are 500, 1500 and 3000, e.g. 1600 kills open 3 guns.
		if (count >= 500) {
			weapons.Count_open_guns = 2;
		}
		if(count>=1500){
			weapons.Count_open_guns = 3;
		}
		if(count>=3000){
			weapons.Count_open_guns = 4;
		}
		GSensor = PlayerPrefs.GetInt ("GSensor");
		Move.zombie_deth_count = PlayerPrefs.GetInt ("zombie");
		Move.zombie_main_deth_count = PlayerPrefs.GetInt ("zombie_main_deth_count");
	}

	static void Authorizate ()
	{
		if (!IsAuthentificate) {
			// The flag is set only on success, so the rating button keeps asking to sign in until
			// one works.
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					IsAuthentificate = true;
				}
			});
		}
	}
	// Update is called once per frame
	void Update ()
	{
		// timer stops growing once it passes 4.
		if (timer <= 4.0f) {
			timer += Time.deltaTime;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}


	public static void ShowRating ()
	{
		Social.ShowLeaderboardUI ();
	}

	void OnGUI ()
	{	
		// Each button is a third of the screen width wide and an eighth tall, centred; e.g. 720
		// wide gives 240 by 90 at x 240.
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / width / 2, Screen.height * 0.48f, Screen.width / width, Screen.width / height), " ", play)) {
			AutoFade.LoadLevel ("game", 1, 0.1f, Color.black);
		}
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / width / 2, Screen.height * 0.63f, Screen.width / width, Screen.width / height), "  ", gun)) {
			AutoFade.LoadLevel ("weapons", 1, 0.1f, Color.black);

		}
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / width / 2, Screen.height * 0.78f, Screen.width / width, Screen.width / height), "  ", rating)) {
			if(IsAuthentificate){
				ShowRating();
			}
			else{
				Authorizate();
			}
		}

		if (GSensor == 1) {
			temp_sensor = gsensor_active;
		} else {
			temp_sensor = gsensor;
		}
		if (GUI.Button (new Rect (Screen.width / 30, Screen.height * 0.9f, Screen.width / 2.8f, Screen.width / 8f), "  ", temp_sensor)) {
			if (GSensor == 0) {
				GSensor = 1;
				PlayerPrefs.SetInt ("GSensor", 1);
			} else {
				GSensor = 0;
				PlayerPrefs.SetInt ("GSensor", 0);
			}
		}
	}
}
