/*
 * Draws a top-left button that cycles the current gun through the unlocked ones, and resets the
 * icons to show only the current gun.
 */
using System.Collections.Generic;
using UnityEngine;

public class StatusBar : MonoBehaviour
{
    public GameObject minuslifeeffect;
    public List<GameObject> components;
    public List<Vector3> positions_component;
    public GUIStyle style;
    public static StatusBar statusbarInstance;
    /// <summary>
    /// The button's side is the screen width divided by this.
    /// </summary>
    private float scale = 4.5f;
    // Use this for initialization
    void Start()
    {
        statusbarInstance = this;
    }
     

    // Update is called once per frame
    void Update()
    {
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 40, 0, Screen.width / scale, Screen.width / scale), string.Empty, style))
        {
            // The gun enum's value indexes components; each click hides the current icon.
            int index = (int)Move.CurrentTypeGuns;
            statusbarInstance.components[index].SetActive(false);
            // Wraps around: with three open guns and index 2, index becomes -1, so gun 0 comes
            // next. The choice is saved under "gun".
            if (index >= weapons.Count_open_guns - 1)
            {
                index = -1;
            }
            statusbarInstance.components[index + 1].SetActive(true);
            Move.CurrentTypeGuns = (TypeGun)(index + 1);
            Move.TypeGuns = (TypeGun)(index + 1);
            PlayerPrefs.SetInt("gun", index + 1);
        }
    }

    public static void ClearStatusBar()
    {
        for (int i = 0;i < statusbarInstance.components.Count;i++)
        {
            statusbarInstance.components[i].SetActive(false);
        }

        // After hiding every icon, only the one for Move.TypeGuns is shown.
        statusbarInstance.components[(int)Move.TypeGuns].SetActive(true);
    }
}
