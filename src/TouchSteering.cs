/*
 * Moves its own object up at a speed that grows from 6 by addspeed per second until it passes
 * maxspeed, and steers the car from touches on two screen textures; all of this runs only while
 * end.stop is 0. Awake resets end.stop to 0 and fills the rotation and transform properties that
 * the steering methods use. With any number of touches other than two, each touch sets the
 * left/right flags and steers at 8 units/s, tilting car1 by ±25°. With exactly two touches, the
 * flags already set are reused for slower steering at 6 units/s.
 */
using UnityEngine;

public class TouchSteering : MonoBehaviour
{
    private float CarX;
    public float speed;
    public float addspeed;
    public float maxspeed;

    public GameObject car;
    public GameObject car1;
    public GUITexture LeftTexture, RightTexture;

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
    /// Horizontal limit checked against CarX, which is read once at the start of the frame, so a
    /// step can end a little past ±2.8.
    /// </summary>
    private float board = 2.8f;
    private bool IsLeftPressed;
    private bool IsRightPressed;

    public Transform CarRotationTransform
    {
        get; set;
    }
    public Transform CarTransform
    {
        get; set;
    }

    private void Awake()
    {
        NeutralRotation = Quaternion.identity;
        qPlus25 = Quaternion.Euler(new Vector3(0, 0, 25));
        qMinus25 = Quaternion.Euler(new Vector3(0, 0, -25));
        CarTransform = car.transform;
        CarRotationTransform = car1.transform;

        this.speed = 6;
        end.stop = 0;
    }

    private void Update()
    {
        if (end.stop == 0)
        {
            CarX = CarTransform.position.x;

            // For example, speed 6 with addspeed 0.5 reaches 8 after 4 s; the last step can go
            // slightly past maxspeed.
            if (speed < maxspeed)
            {
                this.speed += addspeed * Time.deltaTime;
            }

            transform.Translate(0, speed * Time.deltaTime, 0);

            foreach (Touch touch in Input.touches)
            {
                // With a touch count other than two, each touch clears both flags and sets them
                // again from its own position and phase. With exactly two, the flags are left as
                // they were and the slow step runs once per touch, so twice in a frame.
                if (Input.touchCount != 2)
                {
                    IsRightPressed = false;
                    IsLeftPressed = false;
                    if (touch.phase == TouchPhase.Ended && RightTexture.HitTest(touch.position))
                    {
                        CarRotationTransform.localRotation = NeutralRotation;
                    }
                    if (touch.phase == TouchPhase.Ended && LeftTexture.HitTest(touch.position))
                    {
                        CarRotationTransform.localRotation = NeutralRotation;
                    }

                    if (touch.phase == TouchPhase.Moved && LeftTexture.HitTest(touch.position))
                    {
                        IsLeftPressed = true;
                    }
                    if (touch.phase == TouchPhase.Moved && RightTexture.HitTest(touch.position))
                    {
                        IsRightPressed = true;
                    }

                    // A new touch tilts the car toward its side: left gives +25°, right gives
                    // -25°.
                    if (touch.phase == TouchPhase.Began && LeftTexture.HitTest(touch.position))
                    {
                        CarRotationTransform.localRotation = qPlus25;
                    }
                    if (touch.phase == TouchPhase.Began && RightTexture.HitTest(touch.position))
                    {
                        CarRotationTransform.localRotation = qMinus25;
                    }

                    // If both flags are set, right wins.
                    if (IsRightPressed)
                    {
                        SteerRight();
                    }
                    else if (IsLeftPressed)
                    {
                        SteerLeft();
                    }
                }
                else
                {
                    if (IsRightPressed)
                    {
                        SteerRightSlow();
                    }
                    else if (IsLeftPressed)
                    {
                        SteerLeftSlow();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Switches the tilt to +25° only from -25°, so a neutral tilt stays neutral, then moves left 8
    /// units/s while not past -board.
    /// </summary>
    private void SteerLeft()
    {
        if (CarRotationTransform.localRotation == qMinus25)
        {
            CarRotationTransform.localRotation = qPlus25;
        }

        if (CarX >= -board)
        {
            CarTransform.Translate(-8 * Time.deltaTime, 0, 0);
        }
    }

    private void SteerRight()
    {
        if (CarRotationTransform.localRotation == qPlus25)
        {
            CarRotationTransform.localRotation = qMinus25;
        }

        if (CarX <= board)
        {
            CarTransform.Translate(8 * Time.deltaTime, 0, 0);
        }
    }

    /// <summary>
    /// Same as SteerLeft but at 6 units/s; used when exactly two touches are down.
    /// </summary>
    private void SteerLeftSlow()
    {
        if (CarRotationTransform.localRotation == qMinus25)
        {
            CarRotationTransform.localRotation = qPlus25;
        }

        if (CarX >= -board)
        {
            CarTransform.Translate(-6 * Time.deltaTime, 0, 0);
        }
    }

    private void SteerRightSlow()
    {
        if (CarRotationTransform.localRotation == qPlus25)
        {
            CarRotationTransform.localRotation = qMinus25;
        }

        if (CarX <= board)
        {
            CarTransform.Translate(6 * Time.deltaTime, 0, 0);
        }
    }
}
