/*
 * Drives a run in which the world moves under the car rather than the car racing ahead. Each
 * frame, while Coll.IsPlaingGame is true, Update moves the enemy, the zombies, the car and the
 * camera forward at speed/6 units per second, adds to the distance, clamps the car sideways and
 * runs the timers that spawn zombie runners and offer speed-ups. Start copies inspector references
 * and starting positions into static fields, so the static reset methods (GoToStartPosition,
 * ClearParam, SetNewWeapon) need Start to have run first. Passing a "board" trigger counts down
 * active power-ups and spawns the next pickup, and pickups set Coll and Magnite flags and
 * status-bar icons. OnGUI handles dismissing the new-weapon panel, tapping a speed-up, button
 * steering, the shooting tap and the distance label.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class Move : MonoBehaviour
{
    /// <summary>
    /// Least number of seconds the new-weapon panel stays up before a tap can dismiss it;
    /// TemptimerForNewWeapon adds up the time shown so far and goes back to 0 on dismissal.
    /// </summary>
    public float timerForNewWeapon = 1;
    public float TemptimerForNewWeapon;

    /// <summary>
    /// The static fields ending in S mirror the inspector fields beside them and are filled in
    /// Start, so static methods can reach these objects.
    /// </summary>
    public static GameObject speedUpS;
    public GameObject speedUp;
    public static GameObject newWeponS;
    public GameObject newWepon;

    /// <summary>
    /// True while a speed-up offer is on screen; cleared when timerMaxSpeedUp runs out in Update,
    /// or by a tap in OnGUI.
    /// </summary>
    public static bool IsGenerSpeedUp;
    public static int GSensor;
    public static GameObject CarInCollider;
    public static TypeGun TypeGuns;
    public static TypeGun CurrentTypeGuns;
    private int i;

    /// <summary>
    /// Car position taken when a touch begins; DoGiperMotion lets the car rise only to Energy units
    /// above its y, and GoToStartPositionEndRoad sets its y to 0.
    /// </summary>
    private static UnityEngine.Vector3 StartPosTouch;

    public static float timer = 0f; // таймер для генера зомби
    public static float timerMax = 4f; // макс срок с таймером, для генерации зомби
    public static float timerForSpeedUp = 0f; // таймер для ускорения
    public static float timerMaxSpeedUp = 3f;// макс с таймером для ускорения
    public static float timerForSpeed = 0f; // таймер для генераци ускорения
    public static float timerMaxSpeed = 25f; // таймер для генерациии ускорения

    /// <summary>
    /// Set by SetMaxSizeBloodColba and used there to divide the screen width into
    /// GenerateStarts.size_one_zomb.
    /// </summary>
    public static float Count_Zombie_Max;
    /// <summary>
    /// Loaded from the "zombie" PlayerPrefs key in Start.
    /// </summary>
    public static int zombie_deth_count;
    public static int zombie_main_deth_count;

    /// <summary>
    /// While true, neither tilt nor the arrow buttons move the car; Update clears it once the
    /// object rises above a nonzero pTop.
    /// </summary>
    public static bool IsInCollider = false;
    public static float EnergyMax = 14;
    /// <summary>
    /// Starts at EnergyMax (14); GoToStartPosition resets it to 20% of that, 2.8. Jumps need more
    /// than 1, and hyper motion spends 1 per frame.
    /// </summary>
    public static float Energy = EnergyMax;
    /// <summary>
    /// Base forward speed, restored to 10 by ClearParam. Objects advance at speed/6 units per
    /// second, so 10 gives about 1.67. Each speed-up tap adds 2, and Update stops offering
    /// speed-ups once speed reaches 26.
    /// </summary>
    public static float speed = 10;
    public static float speedrotation = 8;

    public static List<GameObject> ZombiesS = new List<GameObject>();
    /// <summary>
    /// After Start, ZombiesS points to this same list object, so both names see the same zombies.
    /// </summary>
    public List<GameObject> Zombies = new List<GameObject>();
    public static float CarX = 0;
    public static float tempspeed;
    public GameObject Collection;
    public GameObject Chicken;
    public static Animator chickenanimator;
    public static GameObject ChickenS;

    /// <summary>
    /// Time the current touch began; null when no touch is being tracked.
    /// </summary>
    private DateTime? time;

    private bool DoGiperJump; // для того, что бы сделать гипер прыжок
    /// <summary>
    /// tempdistance adds up forward travel; distance also subtracts Collection's y, so moving
    /// Collection down during a jump raises the distance.
    /// </summary>
    public static float distance = 0f;
    public static float tempdistance = 0f;
    public GameObject car;
    public GameObject finishTriger;
    public GameObject enemy;
    public GameObject enemyBoard;

    public static GameObject finishTrigerS;
    public static GameObject enemyS;
    public static GameObject carS;
    public static GameObject MainCameraS;
    public static GameObject CollectionS;

    public GameObject car1;
    public Quaternion NeutralRotation
    {
        get; set;
    }
    public Quaternion qPlus25
    {
        get; set;
    }
    public Quaternion qMinus25
    {
        get; set;
    }
    /// <summary>
    /// Horizontal limit; Update clamps the car's x into -3.5..3.5.
    /// </summary>
    private float board = 3.5f;
    public Transform CarTransform
    {
        get; set;
    }
    public static GameObject main
    {
        get; set;
    }
    private static GameObject maincar
    {
        get; set;
    }
    public static Transform CarRotationTransform
    {
        get; set;
    }
    public static float zero = 0;

    /// <summary>
    /// Arrow buttons are Screen.width/width wide and Screen.width/height tall; on a 1080-pixel-wide
    /// screen that is about 308 by 166 pixels.
    /// </summary>
    private float width = 3.5f;
    private float height = 6.5f;

    /// <summary>
    /// Number of times GoToStartPositionEndRoad has wrapped the road.
    /// </summary>
    public static int CountFullRoad = 0;

    public GameObject MainCamera;
    public GameObject UpperBoard;
    public GUITexture LeftTexture;

    /// <summary>
    /// Snapshots taken in Start; GoToStartPosition puts the objects back on them.
    /// </summary>
    private static Vector3 StartCollectionPosition;
    private static Vector3 StartCamPosition;
    private static Vector3 StartCarPosition;
    private static Vector3 StartEnemyPosition;
    private static Vector3 StartFinishTrigerPosition;

    public bool ISqMinus25
    {
        get; set;
    }

    public bool IsqPlus25
    {
        get; set;
    }


    #region Pribabitki
    public GameObject backrgound;


    public GUISkin DistanceStule;

    #endregion

    /// <summary>
    /// Of these three, only pTop is read in this class: zero means unset, otherwise it is the
    /// height that clears IsInCollider.
    /// </summary>
    public static float pLeft;
    public static float pTop;
    public static float pRight;

    #region Ускоритель перемещения на DESCTOP

    public int CarColliderPos;

    public GUIStyle left;
    public GUIStyle right;
    public GUIStyle fire;

    #endregion

    /// <summary>
    /// Removes any object named "muzic" before Start runs.
    /// </summary>
    private void Awake()
    {
        GameObject muzic = GameObject.Find("muzic");
        if (muzic != null)
        {
            Object.Destroy(muzic);
        }
    }

    /// <summary>
    /// Reads the stored gun, shows its status icon, then publishes the static references. The
    /// spawn-size setup and the status bar need weapons.Count_open_guns and
    /// StatusBar.statusbarInstance to be ready by now.
    /// </summary>
    void Start()
    {
        SetMaxSizeBloodColba();

        // The stored int is cast straight to TypeGun; a missing key gives 0, the enum value
        // numbered 0.
        TypeGuns = (TypeGun)PlayerPrefs.GetInt("gun");
        CurrentTypeGuns = (TypeGun)PlayerPrefs.GetInt("gun");

        zombie_deth_count = PlayerPrefs.GetInt("zombie");

        SetStatusBar();


        newWeponS = newWepon;
        chickenanimator = Chicken.GetComponent<Animator>();
        ChickenS = Chicken;
        ZombiesS = Zombies;
        enemyS = enemy;
        MainCameraS = MainCamera;
        CollectionS = Collection;
        carS = car;

        // main and maincar are the two objects that SetNullPosition moves.
        main = gameObject;
        maincar = car1;

        finishTrigerS = finishTriger;

        speedUpS = speedUp;

        StartCollectionPosition = Collection.transform.position;
        StartCamPosition = MainCamera.transform.position;
        StartCarPosition = car.transform.position;
        StartEnemyPosition = enemy.transform.position;
        StartFinishTrigerPosition = finishTriger.transform.position;

        // EndedTouch uses this value to reset the tilt, and GoToStartPosition uses the same raw
        // components.
        NeutralRotation = new Quaternion(zero, zero, zero, 180);
        qPlus25 = Quaternion.Euler(new Vector3(zero, zero, 25));
        qMinus25 = Quaternion.Euler(new Vector3(zero, zero, -25));
        CarTransform = car.transform;
        CarRotationTransform = car1.transform;

        // The car begins at rest; it moves through transform translations rather than physics.
        car.rigidbody2D.velocity = UnityEngine.Vector2.zero;
        car.rigidbody2D.collisionDetectionMode = CollisionDetectionMode2D.None;
    }

    /// <summary>
    /// Each count of open guns has its stage's maximum; with all four open it is the last stage's
    /// 1500 until that stage is done, then -1 as ZombiController leaves it, matching no stage.
    /// </summary>
    private void SetMaxSizeBloodColba()
    {
        // Open guns map to a maximum: one or fewer gives 500, two gives 1000, three gives 1500.
        if (weapons.Count_open_guns <= 1)
        {
            Count_Zombie_Max = 500;
        }
        if (weapons.Count_open_guns == 2)
        {
            Count_Zombie_Max = 1000;
        }
        if (weapons.Count_open_guns == 3)
        {
            Count_Zombie_Max = 1500;
        }
        if (weapons.Count_open_guns >= 4)
        {
            Count_Zombie_Max = PlayerPrefs.GetInt("IsHidenMinzure") == 1 ? -1 : 1500;
        }

        // For example, with Screen.width 1000 and a maximum of 1000, each unit is 1000 * 1.05 /
        // 1000 = 1.05 pixels.
        GenerateStarts.size_one_zomb = (Screen.width * 1.05f / Count_Zombie_Max);
    }

    void Update()
    {
        // A pTop of 0 counts as unset; once set, rising above it ends the collider lock so
        // steering works again.
        if (pTop != 0)
        {
            if (pTop < gameObject.transform.position.y)
            {
                IsInCollider = false;
            }
        }

        // The first Escape during play pauses the game; Escape while paused resumes it through
        // ResultController.RunStoppedGame. The else keeps one press from doing both.
        if (Input.GetKeyDown(KeyCode.Escape) && Coll.IsPlaingGame)
        {
            Coll.IsPlaingGame = false;
            ResultController.IsPause = true;
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && ResultController.IsPause)
        {
            ResultController.RunStoppedGame();
        }

        if (Coll.IsPlaingGame)
        {
            // Counts toward an offer only below speed 26 and only while neither an offer nor the
            // new-weapon panel is showing.
            if (speed < 26 && !IsGenerSpeedUp && !Move.IsNewWeapon)
            {
                GenerSpeedUp();
            }

            // For example, speed 12 and a 0.02 s frame add 12 / 6 * 0.02 = 0.04 units.
            tempdistance += speed / 6 * Time.deltaTime;
            distance = -Collection.transform.position.y + tempdistance;

            enemy.transform.Translate(zero, speed / 6 * Time.deltaTime, zero);

            foreach (var zombie in Zombies)
            {
                // A zombie with speed_zombie 0 stays put; the others move at the base rate scaled
                // by their factor.
                float speed_zombie = zombie.GetComponent<ZombiController>().speed_zombie;
                if (speed_zombie != 0)
                {
                    zombie.transform.Translate(zero, speed / 6 * Time.deltaTime * speed_zombie, zero);
                }
            }

            // The car and the camera move at the same rate as the enemy, so the gaps between them
            // stay the same.
            car.transform.Translate(zero, speed / 6 * Time.deltaTime, zero);

            CarX = CarTransform.position.x;

            MainCamera.transform.Translate(zero, speed / 6 * Time.deltaTime, zero);
            if ((CarX >= -board) || (CarX < board))
            {
                if (screen.GSensor == 1)
                {
                    // Tilt is half the accelerometer's x, clamped to ±0.3 units per frame; for
                    // example 0.8 becomes 0.4, then 0.3.
                    float tilt = (Input.acceleration.x / 2);
                    if (tilt > 0) {
                        if (tilt > 0.3f) {
                            tilt = 0.3f;
                        }
                    } else if (tilt < 0) {
                        if (tilt < -0.3f) {
                            tilt = -0.3f;
                        }
                    }

                    if(!IsInCollider)
                        car.transform.Translate(tilt, 0, 0);
                }

                // The clamp runs after the tilt move, so the car never ends a frame beyond ±board.
                if (car.transform.position.x < -board)
                {
                    car.transform.position = new Vector3(-board, car.transform.position.y, 0);
                }
                if (car.transform.position.x > board)
                {
                    car.transform.position = new Vector3(board, car.transform.position.y, 0);
                }
            }

            // Генерация зомби
            if (timer <= timerMax)
            {
                timer += Time.deltaTime * 1;
            }
            else
            {
                // Once the timer passes timerMax, runners spawn at this object's position and the
                // next interval is drawn: 0.4–3.0 s normally, 0.4–0.6 s with unlimited weapon.
                EnemyController.GenerateZombiesRunners(gameObject.transform.position);
                timer = 0;

                if (!Coll.IsUnlimitedWeapon)
                {
                    timerMax = Random.Range(0.4f, 3.0f);
                }
                else
                {
                    timerMax = Random.Range(0.4f, 0.6f);
                }
            }

            if (IsGenerSpeedUp)
            {
                // An unused offer hides itself after timerMaxSpeedUp seconds (3 by default).
                if (timerForSpeedUp <= timerMaxSpeedUp)
                {
                    timerForSpeedUp += Time.deltaTime * 1;
                }
                else
                {
                    speedUpS.SetActive(false);
                    timerForSpeedUp = 0;
                    IsGenerSpeedUp = false;
                }
            }
        }

    }

    /// <summary>
    /// Counts toward the next speed-up offer; SpeedUpOfferCount tallies how many offers have been
    /// shown.
    /// </summary>
    private void GenerSpeedUp()
    {
        // Only frames in which Update calls this count, so an offer appears after timerMaxSpeed
        // (25) seconds of play below speed 26 with no panel showing.
        if (timerForSpeed <= timerMaxSpeed)
        {
            timerForSpeed += Time.deltaTime;
        }
        else
        {
            timerForSpeed = 0;
            IsGenerSpeedUp = true;
            speedUpS.SetActive(true);
            SpeedUpOfferCount++;
        }
    }

    public int SpeedUpOfferCount { get; set; }

    private void OnGUI()
    {
        // The label font scales with the screen: a height of 720 gives 720 / 12 - 10 = 50.
        DistanceStule.button.fontSize = Screen.height / 12 - 10;
        GUI.skin = DistanceStule;



        if (Coll.IsPlaingGame)
        {

            // The full-screen button dismisses the new-weapon panel only after timerForNewWeapon
            // seconds, so a tap left over from play cannot close it instantly; dismissing restores
            // the speed saved in SetNewWeapon. OnGUI runs for every GUI event, so the time is
            // added in the one repaint of each frame.
            if (IsNewWeapon)
            {
                if (Event.current.type == EventType.Repaint)
                    TemptimerForNewWeapon += Time.deltaTime;
                if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty))
                {
                    if (TemptimerForNewWeapon >= timerForNewWeapon) {
                        TemptimerForNewWeapon = 0;
                        newWeponS.SetActive(false);
                        IsNewWeapon = false;
                        Move.speed = tempspeed;
                    }
                }
            } else if (IsGenerSpeedUp) {
                // Square tap target on the left edge, Screen.width/3.8 on each side. It is drawn
                // only when the new-weapon panel is not up; a tap adds 2 to speed and closes the
                // offer.
                if (GUI.Button(new Rect(Screen.width / 40, Screen.height / 2.4f, Screen.width / 3.8f, Screen.width / 3.8f), string.Empty)) {
                    Move.speed += 2;
                    IsGenerSpeedUp = false;
                    speedUpS.SetActive(false);
                    timerForSpeedUp = 0;
                }
            }

            // Arrow-button steering is used when screen.GSensor is 0. Each GUI event in which a
            // held RepeatButton reports true moves the car 0.1, unless IsInCollider is set.
            if (screen.GSensor == 0)
            {
                if (GUI.RepeatButton(new Rect(Screen.width - Screen.width / 25 - Screen.width / width, Screen.height * 0.835f, Screen.width / width, Screen.width / height), "  ", right) && !IsInCollider)
                {
                    car.transform.Translate(0.1f, 0, 0);
                }
                if (GUI.RepeatButton(new Rect(Screen.width / 25, Screen.height * 0.835f, Screen.width / width, Screen.width / height), "  ", left) && !IsInCollider)
                {
                    car.transform.Translate(-0.1f, 0, 0);
                }
                // When both unstyled repeat buttons over the arrows are held, nothing happens;
                // otherwise a full-screen button sets shooting.IsShooting when tapped.
                if (GUI.RepeatButton(new Rect(Screen.width - Screen.width / 25 - Screen.width / width, Screen.height * 0.835f, Screen.width / width, Screen.width / height), "  ") && (GUI.RepeatButton(new Rect(Screen.width / 25, Screen.height * 0.835f, Screen.width / width, Screen.width / height), "  ")))
                {

                }

                else
                {
                    if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "  "))
                    {
                        shooting.IsShooting = true;
                    }
                }

            }
            // The distance is shown truncated to an int, so 12.9 shows as 12.
            GUI.Button(new Rect(Screen.width / 2 - Screen.height / 4 / 2, Screen.height / 10, Screen.height / 4, Screen.height / 10), "" + (int)distance);
        }
    }

    /// <summary>
    /// Restores the snapshots from Start, zeroes the tuke, star and finish-trigger counters, sets
    /// Energy to 2.8 and resets the car's tilt. It needs Start to have run.
    /// </summary>
    public static void GoToStartPosition()
    {
        CollectionS.transform.position = StartCollectionPosition;
        MainCameraS.transform.position = StartCamPosition;
        carS.transform.position = StartCarPosition;
        enemyS.transform.position = StartEnemyPosition;
        finishTrigerS.transform.position = StartFinishTrigerPosition;


        GenerateTukes.TukesGenerationCount = 0;
        GenerateStarts.StartsGenerationCount = 0;
        FinishTriger.triggerCount = 0;

        Move.Energy = EnergyMax * 0.2f;

        CarRotationTransform.localRotation = new Quaternion(zero, zero, zero, 180);
    }

    public static void GoToStartPositionEndRoad()
    {
        Debug.Log("End");

        // Keeps the car's lead over the enemy. For example, car at y 100 and enemy at y 94 give a
        // gap of 6; the car returns to StartCarPosition.y and the enemy to 6 below it. Both keep
        // their x.
        var gap = carS.transform.position.y - enemyS.transform.position.y;

        MainCameraS.transform.position = StartCamPosition;

        StartPosTouch = new Vector3(StartPosTouch.x, 0, StartPosTouch.z);

        carS.transform.position = new Vector3(carS.transform.position.x, StartCarPosition.y, StartCarPosition.z);
        enemyS.transform.position = new Vector3(enemyS.transform.position.x, carS.transform.position.y - gap, StartEnemyPosition.z);

        CountFullRoad += 1;

    }

    /// <summary>
    /// Moves main and maincar to y -3.5 and leaves their x as it was.
    /// </summary>
    public static void SetNullPosition()
    {
        main.transform.position = new Vector2(main.transform.position.x, -3.5f);
        maincar.transform.position = new Vector2(maincar.transform.position.x, -3.5f);
    }

    /// <summary>
    /// Reads only the first touch, and only when it lands on LeftTexture. Began records the time
    /// and position. Once the Milliseconds part of the time since then reaches 100, a moving touch
    /// runs hyper motion while Energy is above 1, and otherwise a simple jump. Ended resets
    /// everything.
    /// </summary>
    private void Touch()
    {
        if (Input.touches.Length > 0)
        {
            if (LeftTexture.HitTest(Input.GetTouch(0).position))
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    FirstTouch();
                }

                if (time != null)
                {
                    if ((DateTime.Now - (DateTime)time).Milliseconds >= 100)
                    {
                        DoGiperJump = true;
                    }
                }

                if ((Input.GetTouch(0).phase == TouchPhase.Moved))
                {
                    if (DoGiperJump && Energy > 1)
                    {// если палец все еще залип 
                        DoGiperMotion(); // то идет выполнение гипер прыжка
                        MinuseEnergy();
                        SetNessesaryAnimation();
                    }
                    else
                    {
                        SimpleJump();
                    }
                }

                // Whenever the finger moves with Energy at 1 or less, animation state 3 is set.
                if ((Input.GetTouch(0).phase == TouchPhase.Moved) && Energy <= 1)
                {
                    chickenanimator.SetInteger("temp", 3);
                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    EndedTouch();
                }

            }
        }
    }

    private void SimpleJump()
    {
        // Shifts Collection, the finish trigger, the background, the tukes and the star groups
        // down by speed*dt instead of moving the car. The camera follows upward only once the car
        // is above UpperBoard.
        if (!DoGiperJump && Energy > 1)
        {
            Debug.Log("Simple jump");

            CarRotationTransform.localRotation = qPlus25;

            Collection.transform.Translate(zero, -speed * Time.deltaTime, zero);

            finishTriger.transform.Translate(zero, -speed * Time.deltaTime, zero);

            backrgound.transform.Translate(zero, -speed * Time.deltaTime, zero);

            foreach (var tuke in GenerateTukes.IGenerateTukes.tempCurrentTukeslist)
            {
                tuke.transform.Translate(zero, -speed * Time.deltaTime, zero);
            }

            foreach (var starGroup in GenerateStarts.InstanceGenerateStarts.TempCurrentStartslist)
            {
                starGroup.transform.Translate(zero, -speed * Time.deltaTime, zero);
            }

            if (car.transform.position.y > UpperBoard.transform.position.y)
            {
                MainCamera.transform.Translate(zero, speed * Time.deltaTime, zero);
            }
            // Each call spends 0.2; starting at 2, about five calls bring Energy down to 1, and
            // then jumps stop.
            if (Energy > 1)
            {
                Energy -= 0.2f;
            }
        }
        // State 3 is set even when the jump did not run.
        chickenanimator.SetInteger("temp", 3);
    }

    /// <summary>
    /// Ends a touch: the car goes back to neutral tilt, the animation goes to state 2, and both the
    /// hyper flag and the start time are cleared so the next touch starts fresh.
    /// </summary>
    private void EndedTouch()
    {
        CarRotationTransform.localRotation = NeutralRotation;

        chickenanimator.SetInteger("temp", 2);

        DoGiperJump = false;

        time = null;
    }

    private void FirstTouch()
    {
        time = DateTime.Now; // как только палец был нажат записываем время.

        // Gives DoGiperMotion its height reference for this touch.
        StartPosTouch = car.transform.position;
    }

    /// <summary>
    /// Animation state 1 while Energy is above 2, otherwise 2; the integer is written only when it
    /// changes.
    /// </summary>
    private void SetNessesaryAnimation()
    {
        if (Energy > 2)
        {
            if (chickenanimator.GetInteger("temp") != 1)
            {
                chickenanimator.SetInteger("temp", 1);
            }
        }
        else
        {
            if (chickenanimator.GetInteger("temp") != 2)
            {
                chickenanimator.SetInteger("temp", 2);
            }
        }
    }

    private void DoGiperMotion()
    {
        // The ceiling is StartPosTouch.y + Energy. For example, a start at y -3.5 with Energy 6
        // allows up to 2.5, and because MinuseEnergy takes 1 each frame the ceiling drops as the
        // hold goes on.
        if (car.transform.position.y <= StartPosTouch.y + Energy)
        {
            CarRotationTransform.localRotation = qPlus25;

            Collection.transform.Translate(zero, -speed * Time.deltaTime, zero);

            finishTriger.transform.Translate(zero, -speed * Time.deltaTime, zero);

            backrgound.transform.Translate(zero, -speed * Time.deltaTime, zero);


            foreach (var tuke in GenerateTukes.IGenerateTukes.tempCurrentTukeslist)
            {
                tuke.transform.Translate(zero, -speed * Time.deltaTime, zero);
            }

            foreach (var starGroup in GenerateStarts.InstanceGenerateStarts.TempCurrentStartslist)
            {
                starGroup.transform.Translate(zero, -speed * Time.deltaTime, zero);
            }

            if (car.transform.position.y > UpperBoard.transform.position.y)
            {
                MainCamera.transform.Translate(zero, speed * Time.deltaTime, zero);
            }
        }
    }

    private void MinuseEnergy()
    {
        // Subtracts 1 only while Energy is above 1, so 1.5 ends at 0.5.
        if (Energy > 1)
        {
            Energy -= 1;
        }
    }

    private void OnTriggerEnter2D(Collider2D o)
    {
        // Each "board" pass is one tick: every active power-up counts up and ends when its count
        // equals its length. The aura uses icon 5, the magnet icon 4 and unlimited weapon icon 6.
        // The next pickup is then generated.
        if (o.gameObject.name.Equals("board"))
        {

            if (Coll.IsSetAura)
            {
                Coll.AuraCount++;
                if (Coll.AuraCount == Coll.AuraCountTime)
                {
                    Coll.AuraCount = 0;
                    Coll.IsSetAura = false;
                    Coll.auraS.SetActive(false);
                    StatusBar.statusbarInstance.components[5].SetActive(false);
                }
            }

            if (Magnite.IsStarted)
            {
                Magnite.MagniteCount++;
                if (Magnite.MagniteCount == Magnite.MagniteCountTime)
                {
                    Magnite.MagniteCount = 0;
                    Magnite.StopMagnite();
                    StatusBar.statusbarInstance.components[4].SetActive(false);
                }
            }

            if (Coll.IsUnlimitedWeapon)
            {
                Coll.UnlimitedWeaponCount++;
                if (Coll.UnlimitedWeaponCount == Coll.UnlimitedWeaponTime)
                {
                    Coll.UnlimitedWeaponCount = 0;
                    Coll.IsUnlimitedWeapon = false;
                    StatusBar.statusbarInstance.components[6].SetActive(false);
                }
            }
            GeneratePlushka.GeneratePlushkaGo();
        }
        else if (o.gameObject.tag == "weapon")
        {
            // The gun type is read before Destroy; Unity destroys at the end of the frame, so
            // SetStatusBar can still read the object's tag.
            CurrentTypeGuns = o.GetComponent<Gun>().type;
            Destroy(o.gameObject);
            GeneratePlushka.count_generated_plushka++;
            SetStatusBar(o.gameObject);
        }

        else if (o.gameObject.name.Equals("magnit(Clone)"))
        {
            Magnite.StartMagnite();

            Destroy(o.gameObject);

            GeneratePlushka.count_generated_plushka++;

            SetStatusBar(o.gameObject);
        }

        else if (o.gameObject.name.Equals("shealder(Clone)"))
        {
            Coll.auraS.SetActive(true);
            Coll.IsSetAura = true;

            Destroy(o.gameObject);

            GeneratePlushka.count_generated_plushka++;

            SetStatusBar(o.gameObject);
        }

        else if (o.gameObject.name.Equals("unlimmitedWeapon(Clone)"))
        {
            Destroy(o.gameObject);

            GeneratePlushka.count_generated_plushka++;

            SetStatusBar(o.gameObject);

            Coll.IsUnlimitedWeapon = true;
        }
    }

    /// <summary>
    /// Weapon icons are components 0–3, indexed by the TypeGun value, and only the current one is
    /// shown. The magnet icon (4) and the aura icon (5) share two slots: a new icon takes slot 0
    /// when the other one is not active, otherwise slot 1, unless it is already showing.
    /// </summary>
    public static void SetStatusBar(GameObject o)
    {
        if (o.tag == "weapon")
        {
            for (int i = 0; i < 4; i++)
            {
                StatusBar.statusbarInstance.components[i].SetActive(false);
            }

            StatusBar.statusbarInstance.components[(int)CurrentTypeGuns].SetActive(true);

        }
        else if (o.name.Equals("magnit(Clone)"))
        {
            if (!StatusBar.statusbarInstance.components[5].active)
            {
                var component = StatusBar.statusbarInstance.components[4];

                component.transform.localPosition = StatusBar.statusbarInstance.positions_component[0];

                component.SetActive(true);
            }
            else
            {
                if (!StatusBar.statusbarInstance.components[4].active)
                {
                    var component = StatusBar.statusbarInstance.components[4];

                    component.transform.localPosition = StatusBar.statusbarInstance.positions_component[1];

                    component.SetActive(true);
                }

            }
        }

        else if (o.name.Equals("shealder(Clone)"))
        {
            if (!StatusBar.statusbarInstance.components[4].active)
            {
                var component = StatusBar.statusbarInstance.components[5];

                component.transform.localPosition = StatusBar.statusbarInstance.positions_component[0];

                component.SetActive(true);
            }
            else
            {
                if (!StatusBar.statusbarInstance.components[5].active)
                {
                    var component = StatusBar.statusbarInstance.components[5];

                    component.transform.localPosition = StatusBar.statusbarInstance.positions_component[1];

                    component.SetActive(true);
                }

            }
        }
        else if (o.name.Equals("unlimmitedWeapon(Clone)"))
        {
            // The unlimited-weapon icon has a fixed position and is just shown.
            var component = StatusBar.statusbarInstance.components[6];

            component.SetActive(true);
        }
    }

    private void SetStatusBar()
    {
        // Hides every status component, then shows only the saved gun's icon.
        foreach (var component in StatusBar.statusbarInstance.components)
        {
            component.SetActive(false);
        }

        StatusBar.statusbarInstance.components[(int)TypeGuns].SetActive(true);
    }



    /// <summary>
    /// A "snop" inside the car's trigger is pushed sideways away from the car and forward, each at
    /// speed/12 units per second; speed 12 gives 1 unit/s on each axis.
    /// </summary>
    private void OnTriggerStay2D(Collider2D o)
    {
        if (o.gameObject.name.Equals("snop"))
        {
            if (o.transform.position.x >= gameObject.transform.position.x) {
                o.transform.Translate(speed / 12 * Time.deltaTime, speed / 12 * Time.deltaTime, zero);
            } else {
                o.transform.Translate(-speed / 12 * Time.deltaTime, speed / 12 * Time.deltaTime, zero);
            }
        }
    }

    /// <summary>
    /// Resets run state: timers, the offer, distance, speed back to 10, the weapon back to the
    /// saved TypeGuns and the chicken animation speed. It then returns every object to its start
    /// position, so Start must have run.
    /// </summary>
    public static void ClearParam()
    {
        Move.timerForSpeed = 0f;
        IsGenerSpeedUp = false;
        Move.timerForSpeedUp = 0f;
        CurrentTypeGuns = TypeGuns;
        Move.distance = 0f;
        speedUpS.SetActive(false);
        Move.tempdistance = 0f;
        Move.speed = 10;
        Move.chickenanimator.speed = 1;

        GoToStartPosition();
    }

    public static bool IsNewWeapon { get; set; }

    /// <summary>
    /// Saves the current speed in tempspeed and slows to 4 while the panel is up; OnGUI restores
    /// tempspeed on dismissal. The new type becomes both the saved and the current gun.
    /// </summary>
    internal static void SetNewWeapon(TypeGun type)
    {
        tempspeed = Move.speed;
        Move.speed = 4;
        Move.IsNewWeapon = true;
        newWeponS.SetActive(true);
        TypeGuns = type;
        CurrentTypeGuns = type;
    }
}
