/*
 * Runs the main menu as a two-stage timed sequence driven by the static WindowsMenu stage and the
 * timermenu clock. In stage 0, Update advances the clock, starts the logo animation at 3.5 s and
 * shows the Play and Rang objects at 4 s, and OnGUI offers the play button from 5.5 s. Pressing it
 * triggers exit animations, moves to stage 1 and restarts the clock. From 2 s in stage 1, Update
 * swaps in the NLO and skills windows, and from 4 s OnGUI shows four skill buttons and a button
 * that loads scene "asuns".
 */
using UnityEngine;

public class menu : MonoBehaviour
{
	private Animator anim;
	private Animator animRang;
	private Animator animPlay;
	private Animator animWindowNLO;
	private Animator animWindowSkills;
	/// <summary>
	/// Static, so the clock and the stage survive scene loads, and Start does not reset them.
	/// </summary>
	public static float timermenu;
	public static float screen;
	public GUIStyle ButtonPlay;
	public GameObject Play;
	public GameObject Rang;
	public GameObject WinNLO;
	public GameObject WinSkill;
	public static int WindowsMenu;

	private void Start()
	{
		menu.screen = Screen.width;
		this.animPlay = this.Play.GetComponent<Animator>();
		this.anim = base.GetComponent<Animator>();
		this.animRang = this.Rang.GetComponent<Animator>();
		this.animWindowNLO = this.WinNLO.GetComponent<Animator>();
		this.animWindowSkills = this.WinSkill.GetComponent<Animator>();
	}

	private void OnGUI()
	{
		// Button rects scale with the screen: at 1280x720 this one sits at x 320 and y about 267,
		// and is 640 wide and 90 tall.
		if (menu.WindowsMenu == 0 && menu.timermenu >= 5.5f && GUI.Button(new Rect(Screen.width / 4f, Screen.height / 2.7f, (Screen.width / 2), (Screen.height / 8)), string.Empty, this.ButtonPlay))
		{
			this.animPlay.SetInteger("playEnd", 1);
			this.animRang.SetInteger("RangEnd", 1);
			menu.WindowsMenu = 1;
			menu.timermenu = 0f;
		}
		if (menu.WindowsMenu == 1 && menu.timermenu >= 4f)
		{
			//// popup windows ////

			// zvezda
			if (GUI.Button(new Rect(Screen.width/5.5f, Screen.height/1.7f , (Screen.width/7), Screen.height/10f ), string.Empty))
			{
				this.animWindowSkills.SetInteger("star", 1);
			}

			//magnit
			if (GUI.Button(new Rect(Screen.width/2.9f, Screen.height/1.7f , (Screen.width/7), Screen.height/10f ), string.Empty))
			{
				this.animWindowSkills.SetInteger("magnet", 1);
			}

			//RIP
			if (GUI.Button(new Rect(Screen.width/1.94f, Screen.height/1.7f , (Screen.width/7), Screen.height/10f ), string.Empty))
			{
				this.animWindowSkills.SetInteger("rip", 1);
			}

			//x2
			if (GUI.Button(new Rect(Screen.width/1.48f, Screen.height/1.7f , (Screen.width/7), Screen.height/10f ), string.Empty))
			{
				this.animWindowSkills.SetInteger("x2", 1);
			}

			//// end popup windows ////

			if (GUI.Button(new Rect(Screen.width/4f, Screen.height/1.38f, (Screen.width/2), (Screen.height/8)), string.Empty))
			{
				Application.LoadLevel("asuns");
			}

		}
	}

	private void Update()
	{
		if (menu.WindowsMenu == 0)
		{
			menu.timermenu += Time.deltaTime;
			if (menu.timermenu >= 3.5f)
			{
				this.anim.SetInteger("logotip", 1);
			}
			if (menu.timermenu >= 4f)
			{
				this.Play.SetActive(true);
				this.Rang.SetActive(true);
			}
		}
		if (menu.WindowsMenu == 1)
		{
			menu.timermenu += Time.deltaTime;
			if (menu.timermenu >= 2f)
			{
				// This block runs every frame from 2 s onward, so these writes repeat each frame
				// for as long as stage 1 lasts.
				this.Play.transform.position = new Vector2(0f, -5f);
				this.animPlay.SetInteger("playStart", 1);
				this.animPlay.SetInteger("playEnd", 0);
				this.Rang.SetActive(false);
				this.WinNLO.SetActive(true);
				this.WinSkill.SetActive(true);
			}
		}
	}
}
