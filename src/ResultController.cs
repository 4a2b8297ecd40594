/*
 * Runs the results and pause screen. Start counts the game when distance reaches 50, tries to show
 * an interstitial, stops the play music and fills four-digit sprite rows with the best score and
 * distance, or the kill count. It also reports scores and plays its own audio. After a short delay
 * OnGUI shows two buttons. One resets the run and loads the menu; the other resumes a paused game
 * or resets the run in place. ClearAllParam resets other game systems through their static members
 * and instances.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ResultController : MonoBehaviour
{
    /// <summary>
    /// Set while shown as a pause screen; RunStoppedGame and ClearGameSceneParam both clear it.
    /// </summary>
    public static bool IsPause;
    private float scale = 5.0f;
    public GameObject blood;
    public static GameObject bloodS;
    private bool IsWeapon;
    /// <summary>
    /// Static, so it keeps counting across scene loads.
    /// </summary>
    public static int countGame;
    public List<Sprite> numbers;
    public List<GameObject> bestrezultlist;
    public List<GameObject> distancelist;
    public List<GameObject> zomblist;
    /// <summary>
    /// These place digits are read by NumberCounter to stop digit animations.
    /// </summary>
    public static int bestthousands;
    public static int besthundreds;
    public static int besttens;
    public static int bestsingle;
    public static int zombthousands;
    public static int zombhundreds;
    public static int zombtens;
    public static int zombsingle;
    public static int distancethousands;
    public static int distancehundreds;
    public static int distancetens;
    public static int distancesingle;
    public GUIStyle style;
    private System.DateTime time;
    /// <summary>
    /// The results object that RunStoppedGame destroys.
    /// </summary>
    public static GameObject Instance;

    // Use this for initialization

    private void Start()
    {
        Instance = gameObject;

        if (Move.distance >= 50)
        {
            countGame++;
        }

        // Any exception from the Java call is caught, so the rest of Start still runs.
        try
        {
            AdmobVNTIS_Interstitial.jo.Call("showInterstitial", new object[] { });
        }
        catch (Exception e)
        {

        }

        // OnGUI holds back the buttons until this timestamp is about 400 ms old.
        time = DateTime.Now;
        Coll.PlaySource.Stop();
        StartFinishScene();
        // After StartFinishScene, which saves a new best first.
        ReportScore();

        audio.Play();
        bloodS = blood;
        // When shown as a pause screen, the blood effect is hidden. ClearGameSceneParam turns it
        // back on through bloodS.
        if (IsPause)
        {
            blood.SetActive(false);
        }
    }

    public void StartFinishScene()
    {
        GooglePlayGames.PlayGamesPlatform.Activate();
        if (IsWeapon)
        {
            GenerateZomb();
        }
        else
        {
            GenerateBest();
            GenerateDistance();
        }
    }

    private void OnGUI()
    {
        if (time == DateTime.MinValue || (DateTime.Now - time).Milliseconds >= 400)
        {
            // Setting MinValue lets later frames skip the time check.
            time = DateTime.MinValue;
            // Left button: resets run state, then loads the menu scene.
            if (GUI.Button(new Rect(Screen.width / 25, Screen.height * 0.835f, Screen.width / 3f, Screen.width / 6.5f), "  ", style))
            {
                ClearGameSceneParam();
                Application.LoadLevel("menu1");
            }

            // Right button: reset in place when this is a results screen, resume when it is a
            // pause.
            if (GUI.Button(new Rect(Screen.width - Screen.width / 25 - Screen.width / 3.5f, Screen.height * 0.835f, Screen.width / 3f, Screen.width / 6.5f), "  ", style))
            {
                if (IsPause == false)
                {
                    LoadGameScene();
                }
                else
                {
                    RunStoppedGame();
                }
            }
        }
    }

    private void LoadGameScene()
    {
        // Resets without loading a scene; ClearGameSceneParam destroys Coll.TempFinishScene.
        ClearGameSceneParam();
    }

    /// <summary>
    /// Resumes without resetting the run, restarts the music that Start stopped and removes the
    /// results object.
    /// </summary>
    public static void RunStoppedGame()
    {
        Coll.IsPlaingGame = true;
        Coll.PlaySource.Play();
        ZombiController.StartZombie();
        Destroy(Instance);
        Coll.IsGeneratedFinishScene = false;
        IsPause = false;

    }

    public static void ClearGameSceneParam()
    {
        // The character is shown again before the systems are reset and play flags set.
        Move.ChickenS.SetActive(true);

        ClearAllParam();
        Coll.IsPlaingGame = true;
        Move.IsInCollider = false;
        Destroy(Coll.TempFinishScene);
        Coll.PlaySource.Play();
        Coll.IsGeneratedFinishScene = false;

        IsPause = false;
        // bloodS is set in Start, so a Start must have run first.
        bloodS.SetActive(true);
    }

    private void ReportScore()
    {
        // Both values come from PlayerPrefs; GenerateBest has already stored any new best.
        int _score = PlayerPrefs.GetInt("BestResult");
        int _zomb_kill = PlayerPrefs.GetInt("zombie_main_deth_count");

        // Nothing is reported unless screen.IsAuthentificate; the callbacks ignore the outcome.
        if (screen.IsAuthentificate)
        {
            Social.ReportScore(_score, "YOUR_LEADERBOARD_ID_BEST", (success) =>
            {
                if (success)
                {
                }
            });

            Social.ReportScore(_zomb_kill, "YOUR_LEADERBOARD_ID_KILLS", (success) =>
            {
                if (success)
                {
                }
            });

        }
    }

    /// <summary>
    /// Reports 50 progress to one achievement when authenticated; the four methods below do the
    /// same for their own ids.
    /// </summary>
    public static void ReportScoreAchive_500()
    {
        if (screen.IsAuthentificate == true)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_500", 50.0f, (success) =>
            {
                if (success)
                {
                }
            });
        }
    }
    public static void ReportScoreAchive_1500()
    {
        if (screen.IsAuthentificate == true)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1500", 50.0f, (success) =>
            {
                if (success)
                {
                }
            });
        }
    }
    public static void ReportScoreAchive_2500()
    {
        if (screen.IsAuthentificate == true)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2500", 50.0f, (success) =>
            {
                if (success)
                {
                }
            });
        }
    }
    public static void ReportScoreAchive_5000()
    {
        if (screen.IsAuthentificate == true)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5000", 50.0f, (success) =>
            {
                if (success)
                {
                }
            });
        }
    }
    public static void ReportScoreAchive_9500()
    {
        if (screen.IsAuthentificate == true)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_9500", 50.0f, (success) =>
            {
                if (success)
                {
                }
            });
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void GenerateBest()
    {
        // Distance is truncated to an int and saved only when it beats the stored best. Example:
        // 1234 gives digits 1, 2, 3, 4.
        int _best = PlayerPrefs.GetInt("BestResult");
        if (Move.distance > _best)
        {
            _best = (int)Move.distance;
            PlayerPrefs.SetInt("BestResult", _best);
        }

        // Four digits show at most 9999, so 12345 shows as 9999.
        _best = Mathf.Min(_best, 9999);
        bestthousands = _best / 1000;
        _best = _best - bestthousands * 1000;
        besthundreds = _best / 100;
        _best = _best - besthundreds * 100;
        besttens = _best / 10;
        bestsingle = _best - besttens * 10;

        // Element 0 is the ones place; numbers must hold sprites for 0 to 9.
        bestrezultlist[0].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[bestsingle];

        bestrezultlist[1].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[besttens];

        bestrezultlist[2].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[besthundreds];

        bestrezultlist[3].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[bestthousands];
    }

    /// <summary>
    /// Each step truncates the float, so 123.7 gives 0, 1, 2, 3; 9999 is the most four digits show.
    /// </summary>
    private void GenerateDistance()
    {
        float _distance = Mathf.Min(Move.distance, 9999);

        distancethousands = (int)(_distance / 1000);
        _distance = _distance - distancethousands * 1000;
        distancehundreds = (int)(_distance / 100);
        _distance = _distance - distancehundreds * 100;
        distancetens = (int)(_distance / 10);
        distancesingle = (int)(_distance - distancetens * 10);

        // Same place order as bestrezultlist: ones first.
        distancelist[0].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[distancesingle];

        distancelist[1].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[distancetens];

        distancelist[2].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[distancehundreds];

        distancelist[3].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[distancethousands];
    }

    public void GenerateZomb()
    {
        // Example: 2047 kills give 2, 0, 4, 7.
        int _kills = Move.zombie_main_deth_count;
        zombthousands = _kills / 1000;
        _kills = _kills - zombthousands * 1000;
        zombhundreds = _kills / 100;
        _kills = _kills - zombhundreds * 100;
        zombtens = _kills / 10;
        zombsingle = _kills - zombtens * 10;

        zomblist[0].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[zombsingle];

        zomblist[1].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[zombtens];

        zomblist[2].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[zombhundreds];

        zomblist[3].gameObject.GetComponent<SpriteRenderer>().sprite = numbers[zombthousands];
    }

    public static void ClearAllParam()
    {
        Move.ClearParam();
        GetTexture.itemroad = 1;
        Magnite.IsStarted = false;
        StatusBar.ClearStatusBar();
        // Game time runs at normal speed again.
        Time.timeScale = 1;
        GenerateTukes.InstanceGenerateTukes.ClearAllTukes();
        GenerateStarts.InstanceGenerateStarts.ClearAllStars();
        GeneratePlushka.ClearFishka();
        BackgroundMotion.BackgroundMotionInstance.SetStartPosition();
        EnemyController.ClearZombieRunners();
        EnemyController.SetStartPositionZombies();
        ProgressBar.SetAllPullesTrue();
        // Four lives; index heroLifeCounter - 1, here 3, turns that life icon back on.
        Coll.heroLifeCounter = 4;
        Coll.listLifeS[Coll.heroLifeCounter - 1].SetActive(true);
        Coll.IsUnlimitedWeapon = false;
        Coll.IsSetAura = false;
    }
}
