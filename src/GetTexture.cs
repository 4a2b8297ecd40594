using UnityEngine;

public class GetTexture : MonoBehaviour
{

    public static Color32 CurrentCorol;
    public static Color32 CurrentCorol2;
    private Color32[] mass;
    private SpriteRenderer mesh;
    private float timer;
    private int i;
    public static int itemroad = 1;


    // Use this for initialization
    void Start()
    {

        // Color holds floats clamped to 0..1, so 225 and 255 both end up as 255 once turned into
        // Color32.
        mass = new Color32[] { new Color(0, 0, 225), new Color(0, 255, 0), new Color(255, 0, 0), new Color(0, 255, 255), new Color(255, 0, 255), new Color(255, 255, 0) };
        CurrentCorol = mass[Random.Range(0, 6)];
        CurrentCorol2 = mass[Random.Range(0, 6)];
        mesh = gameObject.GetComponent<SpriteRenderer>();
    }
    void Update()
    {
        timer += Time.deltaTime;
        // Picks a new target colour each time timer passes the next two-second mark: at 0s, 2s, 4s
        // and so on.
        if (timer / 2 >= i)
        {
            CurrentCorol2 = mass[Random.Range(0, 6)];
            itemroad++;
            i++;

        }
        // Each channel moves one step per frame toward the target, so how fast the fade goes
        // depends on frame rate; a 0-to-255 change takes 255 frames.
        if (CurrentCorol.r != CurrentCorol2.r)
        {
            if (CurrentCorol.r < CurrentCorol2.r)
            {
                CurrentCorol.r++;
            }
            else if (CurrentCorol.r > CurrentCorol2.r)
            {
                CurrentCorol.r--;
            }
        }
        if (CurrentCorol.g != CurrentCorol2.g)
        {
            if (CurrentCorol.g < CurrentCorol2.g)
            {
                CurrentCorol.g++;
            }
            else if (CurrentCorol.g > CurrentCorol2.g)
            {
                CurrentCorol.g--;
            }
        }
        if (CurrentCorol.b != CurrentCorol2.b)
        {
            if (CurrentCorol.b < CurrentCorol2.b)
            {
                CurrentCorol.b++;
            }
            else if (CurrentCorol.b > CurrentCorol2.b)
            {
                CurrentCorol.b--;
            }
        }
        mesh.color = CurrentCorol;
    }
}
