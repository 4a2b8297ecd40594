/*
 * Fades a sprite's colour toward a randomly chosen palette target and shares the current colour
 * through a static field that CollectionRoads reads each frame. Every two seconds of play a new
 * target is drawn and itemroad is incremented. Each frame, each RGB channel moves one unit toward
 * the target.
 */
using UnityEngine;

public class GetTexture : MonoBehaviour
{

    public static Color32 CurrentColor;
    public static Color32 TargetColor;
    private Color32[] palette;
    private SpriteRenderer mesh;
    private float timer;
    private int picks;
    public static int itemroad = 1;


    // Use this for initialization
    void Start()
    {

        palette = new Color32[] { new Color(0, 0, 225), new Color(0, 255, 0), new Color(255, 0, 0), new Color(0, 255, 255), new Color(255, 0, 255), new Color(255, 255, 0) };
        CurrentColor = palette[Random.Range(0, palette.Length)];
        TargetColor = palette[Random.Range(0, palette.Length)];
        mesh = gameObject.GetComponent<SpriteRenderer>();
    }
    void Update()
    {
        timer += Time.deltaTime;
        // picks counts the targets drawn so far, so this fires on the first frame at timer 0, then
        // at 2, 4 and 6 seconds, and so on.
        if (timer / 2 >= picks)
        {
            TargetColor = palette[Random.Range(0, palette.Length)];
            itemroad++;
            picks++;

        }
        // Each channel moves by one per frame, so a gap of 255 takes 255 frames, about 4.25
        // seconds at 60 fps. A new target can therefore arrive before the old one is reached.
        if (CurrentColor.r != TargetColor.r)
        {
            if (CurrentColor.r < TargetColor.r)
            {
                CurrentColor.r++;
            }
            else if (CurrentColor.r > TargetColor.r)
            {
                CurrentColor.r--;
            }
        }
        if (CurrentColor.g != TargetColor.g)
        {
            if (CurrentColor.g < TargetColor.g)
            {
                CurrentColor.g++;
            }
            else if (CurrentColor.g > TargetColor.g)
            {
                CurrentColor.g--;
            }
        }
        if (CurrentColor.b != TargetColor.b)
        {
            if (CurrentColor.b < TargetColor.b)
            {
                CurrentColor.b++;
            }
            else if (CurrentColor.b > TargetColor.b)
            {
                CurrentColor.b--;
            }
        }
        mesh.color = CurrentColor;
    }
}
