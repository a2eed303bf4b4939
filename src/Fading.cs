using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen fade on the _GM object: the cover Image's alpha moves toward 1 (dark) or 0 (clear).
/// </summary>
public class Fading : MonoBehaviour 
{
	public Image fadeImage;
	public float fadeSpeed = 0.8f;
	private int fadeDir = -1;

	void Update () 
	{
		Color c = fadeImage.color;
		fadeImage.color = new Color (c.r, c.g, c.b, Mathf.Clamp (c.a + fadeDir * fadeSpeed * Time.deltaTime, 0, 1));
	}

	/// <summary>
	/// 1 darkens and -1 clears; returns the seconds a whole fade takes.
	/// </summary>
	public float BeginFade (int direction)
	{
		fadeDir = direction;
		return 1 / fadeSpeed;
	}
}
