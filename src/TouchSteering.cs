using UnityEngine;

/// <summary>
/// Scrolls this object with a speed that ramps up to maxspeed and steers the car from two touch
/// areas.
/// </summary>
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
    private float board = 2.8f;
    private bool IsPresButton1;
    private bool IsPresButton2;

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

            if (speed < maxspeed)
            {
                this.speed += addspeed * Time.deltaTime;
            }

            transform.Translate(0, speed * Time.deltaTime, 0);

            // With exactly two touches, the move flags from the last single-touch frame are kept
            // and the slower 6-unit steering is used.
            foreach (Touch touch in Input.touches)
            {
                if (Input.touchCount != 2)
                {
                    IsPresButton2 = false;
                    IsPresButton1 = false;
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
                        IsPresButton1 = true;
                    }
                    if (touch.phase == TouchPhase.Moved && RightTexture.HitTest(touch.position))
                    {
                        IsPresButton2 = true;
                    }

                    if (touch.phase == TouchPhase.Began && LeftTexture.HitTest(touch.position))
                    {
                        CarRotationTransform.localRotation = qPlus25;
                    }
                    if (touch.phase == TouchPhase.Began && RightTexture.HitTest(touch.position))
                    {
                        CarRotationTransform.localRotation = qMinus25;
                    }

                    if (IsPresButton2)
                    {
                        PressButton2();
                    }
                    else if (IsPresButton1)
                    {
                        PressButton1();
                    }
                }
                else
                {
                    if (IsPresButton2)
                    {
                        PressButton22();
                    }
                    else if (IsPresButton1)
                    {
                        PressButton11();
                    }
                }
            }
        }
    }

    private void PressButton1()
    {
        if (CarRotationTransform.localRotation == qMinus25)
        {
            CarRotationTransform.localRotation = qPlus25;
        }

        if (CarX >= -board)
        {
            // Only moves while still inside -board, so the car can overshoot the edge by up to one
            // frame's step.
            CarTransform.Translate(-8 * Time.deltaTime, 0, 0);
        }
    }

    private void PressButton2()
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

    private void PressButton11()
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

    private void PressButton22()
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
