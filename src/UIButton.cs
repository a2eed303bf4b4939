/*
 * Adds a ripple to a Button. Start builds a bubble sprite and registers a click listener. Each
 * click restarts the bubble at the cursor, and FixedUpdate grows and fades it inside the button's
 * Mask.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIButton : MonoBehaviour {

	#region FIELDS
	public float Speed = 1;
	public Vector2 MaxBubbleDeltaSize;
	public GameObject Content;
	public Sprite BubbleSprite;
	public Color BubbleColor;
	GameObject Bubble;
	float Progress;
	bool DoBubble;
	#endregion
	#region UNITY_FUNCTIONS
	void Start ()
	{
		gameObject.AddComponent<Mask> ();
		Bubble = new GameObject ();
		Bubble.name = "Bubble";
		Bubble.AddComponent<RectTransform> ();
		Bubble.AddComponent<Image> ();
		Bubble.transform.SetParent (gameObject.transform);
		Bubble.GetComponent<RectTransform> ().sizeDelta = new Vector2 (0, 0);
		if (Content != null)
		{
			// Content is reparented after Bubble, so it is the later sibling and draws over the
			// bubble.
			Content.transform.SetParent (gameObject.transform);
		}
		Bubble.GetComponent<RectTransform> ().anchorMax = new Vector2 (0, 0);
		Bubble.GetComponent<RectTransform> ().anchorMin = new Vector2 (0, 0);
		Bubble.GetComponent<Image> ().sprite = BubbleSprite;
		Bubble.GetComponent<Image> ().color = BubbleColor;
		// A Button is needed on the same GameObject. A click during a running ripple restarts it
		// from zero.
		Button ThisButton = gameObject.GetComponent<Button> ();
		ThisButton.onClick.AddListener (() => {
			Bubble.GetComponent<RectTransform> ().position = Input.mousePosition;
			Progress = 0;
			DoBubble = true;
		});
	}
	void FixedUpdate ()
	{
		if (DoBubble)
		{
			// With Speed 1, Progress reaches 1 after 100 fixed steps, which is two seconds at the
			// default 0.02 s step. Lerp clamps t, so overshooting 1 is harmless.
			Progress += Speed / 100;
			Bubble.GetComponent<RectTransform> ().sizeDelta = Vector2.Lerp (new Vector2 (0, 0), MaxBubbleDeltaSize, Progress);
			Bubble.GetComponent<Image> ().color = new Color (Bubble.GetComponent<Image> ().color.r, Bubble.GetComponent<Image> ().color.g, Bubble.GetComponent<Image> ().color.b, Mathf.Lerp(1, 0, Progress));
			if (Progress >= 1)
			{
				DoBubble = false;
			}
		}
	}

	 #endregion
}
