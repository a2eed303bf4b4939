/*
 * Fades a group of Images and Texts together toward a target alpha. DoAlphaLerp sets the target,
 * FixedUpdate eases toward it, and StopAlphaLerp snaps every element to the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIElementAlpha : MonoBehaviour {

	#region FIELDS
	public Image[] SpriteAlphaEffector;
	public Text[] TextAlphaEffector;
	float Progress;
	bool AlphaLerp;
	float AlphaValue;
	float initAlpha;
	float Speed = 1;
	#endregion
	#region UNITY_FUNCTIONS
	void Start ()
	{
		// This reads index 0, so SpriteAlphaEffector needs at least one Image, and StopAlphaLerp
		// relies on the same.
		initAlpha = SpriteAlphaEffector [0].color.a;
	}
	public void SetAlpha (float Alpha)
	{
		for (int i = 0; i < SpriteAlphaEffector.Length; i++)
		{
			SpriteAlphaEffector [i].color = new Color(SpriteAlphaEffector [i].color.r, SpriteAlphaEffector [i].color.g, SpriteAlphaEffector [i].color.b, Alpha);
		}
		for (int i = 0; i < TextAlphaEffector.Length; i++)
		{
			TextAlphaEffector [i].color = new Color(TextAlphaEffector [i].color.r, TextAlphaEffector [i].color.g, TextAlphaEffector [i].color.b, Alpha);
		}
	}
	public void DoAlphaLerp (float LerpTo)
	{
		// A fade that is already running is first snapped to its old target before the new target
		// is set.
		if (AlphaLerp)
		{
			StopAlphaLerp ();
		}
		AlphaValue = LerpTo;
		AlphaLerp = true;
	}
	public void SetLerpSpeed (float NewSpeed)
	{
		Speed = NewSpeed;
	}
	public void StopAlphaLerp ()
	{
		Progress = 0;
		AlphaLerp = false;
		initAlpha = SpriteAlphaEffector [0].color.a;
		SetAlpha (AlphaValue);
	}
	void FixedUpdate ()
	{
		if (AlphaLerp)
		{
			for (int i = 0; i < SpriteAlphaEffector.Length; i++)
			{
				Color TempColor = SpriteAlphaEffector [i].color;
				// Each step lerps from the current alpha, so it covers a growing share of what
				// remains and the fade eases out. With Speed 2, t reaches 1 at a Progress of 0.5.
				SpriteAlphaEffector [i].color = new Color (TempColor.r, TempColor.g, TempColor.b, Mathf.Lerp (TempColor.a, AlphaValue, (Progress * Speed)));
			}
			for (int i = 0; i < TextAlphaEffector.Length; i++)
			{
				Color TempColor = TextAlphaEffector [i].color;
				TextAlphaEffector [i].color = new Color (TempColor.r, TempColor.g, TempColor.b, Mathf.Lerp (TempColor.a, AlphaValue, (Progress * Speed)));
			}
			// Progress gains 0.01 per step, so the fade ends after about 100 steps whatever Speed
			// is.
			if (Progress < 1)
			{
				Progress += 0.01f;
			}
			else if (Progress >= 1)
			{
				StopAlphaLerp ();
			}
		}
	}
	#endregion
}
