/*
 * AcceleratingFall moves its object down at a speed starting at 1 that grows by 0.2 every second;
 * Star just holds a GameObject and a position.
 */
using UnityEngine;

public class AcceleratingFall : MonoBehaviour
{
    private float speed = 1;
    private float addspeed = 0.2f;

    private void Update()
    {
        speed += addspeed * Time.deltaTime;

        transform.Translate(0, -speed * Time.deltaTime, 0);
    }
}


public class Star : MonoBehaviour
{
    public GameObject star;
    public float X;
    public float Y;
    public Vector3 vector;

    public Star(GameObject _star, UnityEngine.Vector3 position)
    {
        star = _star;
        vector = position;
    }
}
