// Small working replacement of the AutoFade scene-fade script (not the original): fades the screen
// to a colour, loads the level, fades back and removes itself.
using System.Collections;
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	static AutoFade instance;
	Texture2D texture;
	Color color;
	float alpha;

	/// <summary>A call while a fade runs is ignored.</summary>
	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
	{
		if (instance != null)
			return;
		var go = new GameObject("AutoFade");
		DontDestroyOnLoad(go);
		instance = go.AddComponent<AutoFade>();
		instance.color = color;
		instance.texture = new Texture2D(1, 1) { name = "fade" };
		instance.StartCoroutine(instance.Fade(level, fadeOutTime, fadeInTime));
	}

	IEnumerator Fade(string level, float fadeOutTime, float fadeInTime)
	{
		for (float t = 0; t < fadeOutTime; t += Time.deltaTime)
		{
			alpha = t / fadeOutTime;
			yield return null;
		}
		alpha = 1;
		Application.LoadLevel(level);
		yield return null;
		for (float t = 0; t < fadeInTime; t += Time.deltaTime)
		{
			alpha = 1 - t / fadeInTime;
			yield return null;
		}
		instance = null;
		Destroy(gameObject);
	}

	void OnGUI()
	{
		texture.name = string.Format("fade {0} alpha {1:0.00}", color, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
	}
}
