/*
 * Drives a sliding main menu. The button handlers only set flags, the World choice or PlayerPrefs
 * values, and every frame Update eases each panel's RectTransform toward a target picked from
 * those values. Start caches the RectTransforms that Update uses. Music and Graphics are stored as
 * 0 or 1. Low graphics removes two image effects from the MainCamera-tagged object, and high
 * graphics adds them back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour {
	public World currentWorld;
	public enum World {
		Forest,
		Desert
	};
	public float speed;
	/// <summary>
	/// Islevel, isOpitions and isCredits are set only by the Open and Close handlers below, and
	/// Update reads them to choose where each panel heads.
	/// </summary>
	private bool Islevel;
	private bool isOpitions;
	private bool musicOff;
	private bool isCredits;
	public GameObject levelGameobject;
	public GameObject menuGameobject;
	public GameObject forestGameobject;
	public GameObject desertGameobject;
	public GameObject credits;
	public GameObject forestDot;
	public GameObject desertDot;
	public GameObject highDot;
	public GameObject lowDot;
	public GameObject musicDot;
	public GameObject opitons;
	private RectTransform levelGameobjectRect;
	private RectTransform menuGameobjectRect;
	private RectTransform forestGameobjectRect;
	private RectTransform desertGameobjectRect;
	private RectTransform opitionsRect;
	private RectTransform creditsRect;






	// Use this for initialization
	void Start () {
		// An unset key reads 0, so on first launch Music and Graphics default to 1. HasPlayed
		// stops later launches from overwriting the player's choices.
		if (PlayerPrefs.GetInt ("HasPlayed") == 0) {
			PlayerPrefs.SetInt("Music", 1);
			PlayerPrefs.SetInt ("Graphics", 1);
			PlayerPrefs.SetInt ("HasPlayed", 1);
		}
		musicOff = PlayerPrefs.GetInt ("Music") == 0;
		// When low graphics is stored, the two camera effects are removed at startup, and
		// graphicHigh adds them back if they are absent.
		if(PlayerPrefs.GetInt("Graphics") == 0)
		{
			Destroy(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SSAOPro>());
			Destroy(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>());
		}
		creditsRect = credits.GetComponent<RectTransform> ();
		opitionsRect = opitons.GetComponent<RectTransform> ();
		levelGameobjectRect = levelGameobject.GetComponent<RectTransform> ();
		menuGameobjectRect = menuGameobject.GetComponent<RectTransform> ();
		forestGameobjectRect = forestGameobject.GetComponent<RectTransform> ();
		desertGameobjectRect = desertGameobject.GetComponent<RectTransform> ();

	}


	public void Quit()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Forest and Desert each hide the other world's dot, and Update re-shows the chosen one every
	/// frame, so the two dots work as a radio pair.
	/// </summary>
	public void Forest()
	{
		this.currentWorld = World.Forest;
		this.desertDot.SetActive (false);
	}


	public void Desert()
	{
		this.currentWorld = World.Desert;
		this.forestDot.SetActive (false);
	}

	public void OpenLevels ()
	{
		this.Islevel = true;
	}


	public void CloseLevels()
	{
		this.Islevel = false;
	}

	public void OpenOpitions()
	{
		this.isOpitions = true;
	}



	public void CloseOpitions()
	{
		this.isOpitions = false;
	}


	public void OpenCredits()
	{
		this.isCredits = true;
	}



	public void CloseCredits()
	{
		this.isCredits = false;
	}


	public void graphicLow()
	{		
		// Storing 0 first means the removal branch below runs. Update then shows lowDot from the
		// stored value, while highDot is hidden here.
		PlayerPrefs.SetInt ("Graphics", 0);
		this.highDot.SetActive (false);
		if(PlayerPrefs.GetInt("Graphics") == 0)
		{
			Destroy(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SSAOPro>());
			Destroy(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>());
		}
		if(PlayerPrefs.GetInt("Graphics") == 1)
		{
			GameObject.FindGameObjectWithTag("MainCamera").AddComponent<SSAOPro>();
			GameObject.FindGameObjectWithTag("MainCamera").AddComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
		}
	}

	public void graphicHigh()
	{

		PlayerPrefs.SetInt ("Graphics", 1);
		this.lowDot.SetActive (false);
		if(PlayerPrefs.GetInt("Graphics") == 0)
		{
			Destroy(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SSAOPro>());
			Destroy(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>());
		}
		if(PlayerPrefs.GetInt("Graphics") == 1)
		{
			// Adding a component only when GetComponent returns null keeps repeated presses of
			// High from stacking duplicate effects.
			if(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SSAOPro>() == null)
				GameObject.FindGameObjectWithTag("MainCamera").AddComponent<SSAOPro>();
			if(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>() == null)
				GameObject.FindGameObjectWithTag("MainCamera").AddComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
		}
	}

	public void Music()
	{
		// Start reads musicOff from the stored Music. musicDot is re-shown by Update whenever Music
		// reads 1.
		musicOff = !musicOff;
		if (musicOff == false) {
			PlayerPrefs.SetInt("Music", 1);
		}

		// musicDot must be hidden here because Update only ever shows it, which it does whenever
		// Music reads 1.
		if (musicOff == true) {
			this.musicDot.SetActive(false);
			PlayerPrefs.SetInt("Music", 0);
		}
	}

	/// <summary>
	/// Each link handler opens a fixed external page through Application.OpenURL.
	/// </summary>
	public void facebook()
	{
		Application.OpenURL ("https://www.facebook.com/ExampleStudio");
	}

	public void twitter()
	{
		Application.OpenURL ("https://twitter.com/examplestudio");
	}

	public void youtube()
	{
		Application.OpenURL ("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
	}

	public void faceboookTorleto()
	{
		Application.OpenURL ("https://www.facebook.com/ExampleMusician");
	}


	// Update is called once per frame
	void Update () {




		if (this.isCredits == true) {
			// Lerp with t = Time.deltaTime * speed closes a fixed share of the remaining gap each
			// frame and nears the target without landing exactly on it. At speed 5 and 60 fps, t
			// is about 0.083, so roughly 8% of the gap closes per frame. (-408, -54) is the spot
			// the menu moves aside to, shared by the credits, options and levels views.
			this.menuGameobjectRect.anchoredPosition = Vector2.Lerp(menuGameobjectRect.anchoredPosition, new Vector2(-408, -54), Time.deltaTime * speed);
			this.creditsRect.anchoredPosition = Vector2.Lerp(creditsRect.anchoredPosition, new Vector2(0, 0), Time.deltaTime * speed);
		}

		if (PlayerPrefs.GetInt ("Music") == 1) {
			this.musicDot.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Music") == 0) {

		}








		// A stored Graphics value of 1 shows highDot and 0 shows lowDot, while graphicLow and
		// graphicHigh hide the other dot.
		if (PlayerPrefs.GetInt ("Graphics") == 1) {
			this.highDot.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Graphics") == 0) {
			this.lowDot.SetActive(true);
		}




		if (this.isOpitions == true) {
			this.menuGameobjectRect.anchoredPosition = Vector2.Lerp(menuGameobjectRect.anchoredPosition, new Vector2(-408, -54), Time.deltaTime * speed);
			this.opitionsRect.anchoredPosition = Vector2.Lerp(opitionsRect.anchoredPosition, new Vector2(0, 5), Time.deltaTime * speed);
		}

		// When no panel is open, credits, options and levels slide back to their offscreen spots
		// and the menu returns to (-408, 224).
		if (this.isOpitions == false && this.Islevel == false & this.isCredits == false) {
			this.creditsRect.anchoredPosition = Vector2.Lerp(creditsRect.anchoredPosition, new Vector2(0,1111), Time.deltaTime * speed);
			this.menuGameobjectRect.anchoredPosition = Vector2.Lerp(menuGameobjectRect.anchoredPosition, new Vector2(-408, 224), Time.deltaTime * speed);
			this.opitionsRect.anchoredPosition = Vector2.Lerp(opitionsRect.anchoredPosition, new Vector2(587, 5), Time.deltaTime * speed);
			this.levelGameobjectRect.anchoredPosition = Vector2.Lerp(levelGameobjectRect.anchoredPosition, new Vector2(0,647), Time.deltaTime * speed);
		}

		// The chosen world slides to (0, 0) and the other moves 575 units aside, up for forest or
		// right for desert.
		if (this.currentWorld == World.Desert) {
			this.desertDot.SetActive (true); 
			this.forestGameobjectRect.anchoredPosition = Vector2.Lerp(forestGameobjectRect.anchoredPosition, new Vector2(0,575), Time.deltaTime * speed);
			this.desertGameobjectRect.anchoredPosition = Vector2.Lerp(desertGameobjectRect.anchoredPosition, new Vector2(0,0), Time.deltaTime * speed);
		}

		if (this.currentWorld == World.Forest) {
			this.forestDot.SetActive (true);
			this.forestGameobjectRect.anchoredPosition = Vector2.Lerp(forestGameobjectRect.anchoredPosition, new Vector2(0,0), Time.deltaTime * speed);
			this.desertGameobjectRect.anchoredPosition = Vector2.Lerp(desertGameobjectRect.anchoredPosition, new Vector2(575,0), Time.deltaTime * speed);
		}


		if (this.Islevel == true) {
			this.menuGameobjectRect.anchoredPosition = Vector2.Lerp(menuGameobjectRect.anchoredPosition, new Vector2(-408, -54), Time.deltaTime * speed);
			this.levelGameobjectRect.anchoredPosition = Vector2.Lerp(levelGameobjectRect.anchoredPosition, new Vector2(0,0), Time.deltaTime * speed);
		}
	
	}

}
