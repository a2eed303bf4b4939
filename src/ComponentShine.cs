using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ComponentShine : MonoBehaviour {
	/// <summary>
	/// The shine width.
	/// </summary>
	public float ShineWidth  = 50;
	/// <summary>
	/// The shine angle.
	/// </summary>
	public float ShineAngle  = 315f;
	/// <summary>
	/// The speed.
	/// </summary>
	public float Speed = 0.5f;
	/// <summary>
	/// The shine color.
	/// </summary>
	public Color ShineColor = Color.white;
	/// <summary>
	/// The start delay.
	/// </summary>
	public float StartDelay = 0;
	/// <summary>
	/// The oscillation delay.
	/// </summary>
	public float OscillationDelay = 0;
	/// <summary>
	/// The shine sprite.
	/// </summary>
	public Sprite ShineSprite;
	/// <summary>
	/// The loop.
	/// </summary>
	public bool Loop = true;
	/// <summary>
	/// The shine element.
	/// </summary>
	private GameObject ShineElement;
	/// <summary>
	/// The shine element rect.
	/// </summary>
	private RectTransform ShineElementRect;
	/// <summary>
	/// The current rect.
	/// </summary>
	private RectTransform CurrentRect;
	/// <summary>
	/// The shine progress.
	/// </summary>
	private float ShineProgress;
	/// <summary>
	/// The initial shine position.
	/// </summary>
	private float InitialShinePosition;
	/// <summary>
	/// The final shine position.
	/// </summary>
	private float FinalShinePosition;
	/// <summary>
	/// The start shine.
	/// </summary>
	private bool StartShine = false;
	// Use this for initialization
	void Start ()
	{
		CurrentRect = gameObject.GetComponent<RectTransform>();
		// The Mask clips the shine strip to this panel's bounds.
		gameObject.AddComponent<Mask>();
		ShineElement = new GameObject();
        ShineElement.name = "Shine Element";
        ShineElement.AddComponent<RectTransform> ();
        ShineElement.AddComponent<Image> ();
        ShineElement.transform.SetParent (gameObject.transform);
        ShineElementRect = ShineElement.GetComponent<RectTransform>();
		// The strip starts fully left of the panel and ends just past its right edge. ShineWidth
		// 50 on a 300-wide panel runs from -100 to 350.
		InitialShinePosition = -ShineWidth * 2;
        FinalShinePosition = CurrentRect.sizeDelta.x + ShineWidth;
		ShineElementRect.anchorMin = new Vector2 (0,0);
		ShineElementRect.anchorMax = new Vector2(0,1);
        // The left-centre pivot makes anchoredPosition.x the strip's left edge.
        ShineElementRect.pivot = new Vector2 (0,0.5f);
		ShineElementRect.anchoredPosition = new Vector2 (InitialShinePosition, 0);
		// The anchors stretch vertically, so the strip is 200 units taller than the panel.
		ShineElementRect.sizeDelta =  new Vector2(ShineWidth, 200);
		ShineElementRect.localEulerAngles =  new Vector3(0,0,ShineAngle);
		ShineElement.GetComponent<Image>().sprite = ShineSprite;
		ShineElement.GetComponent<Image>().color = ShineColor;
		if(StartDelay > 0) {
			StartCoroutine("DelayStart");
		}
		else
			StartShine = true;
	}
	IEnumerator DelayStart()
	{
		// The strip stays hidden until the start delay ends.
		ShineElement.GetComponent<Image>().enabled = false;
		yield return new WaitForSeconds(StartDelay);
		ShineElement.GetComponent<Image>().enabled = true;
		StartShine = true;
	}
	IEnumerator OscillationDelayStart()
	{
		yield return new WaitForSeconds(OscillationDelay);
		ShineProgress = 0;
		ShineElementRect.anchoredPosition = new Vector3(InitialShinePosition, 0);
		StartShine = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (StartShine)
		{
			// Progress grows per frame, not per second. Speed 0.5 adds 0.005, so a sweep takes 200
			// frames.
			ShineProgress += Speed/100;
		 	// Lerp clamps at 1, so without Loop the strip rests at the end.
		 	if(ShineElementRect.anchoredPosition.x >= FinalShinePosition-2  && Loop)
			{
				if(OscillationDelay > 0) {
				   StartShine = false;
				   StartCoroutine("OscillationDelayStart");
				}
				else
				{
					ShineElementRect.anchoredPosition = new Vector3(InitialShinePosition, 0);
					ShineProgress = 0;
				}
			}
			else
			{
				ShineElementRect.anchoredPosition = new Vector3(Mathf.Lerp(InitialShinePosition, FinalShinePosition, ShineProgress), 0);
			}
		}
		
	}
}
