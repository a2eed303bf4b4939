/*
 * Drives the level UI. It shows the loaded level index, and its Restart and Home buttons fade out
 * through the Fading component on the _GM object before loading.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameplayUI : MonoBehaviour {
	public Text levelText;
	public Image icons;


	void Start(){
		levelText = GameObject.FindGameObjectWithTag("Level").GetComponent<Text>();

		levelText.text = Application.loadedLevel.ToString();
	}

	public void Restart()
	{
		StartCoroutine(ChangeLevel1(1));//Start changing the level.
	}

	IEnumerator ChangeLevel1(int i){

			GameObject gm = GameObject.FindGameObjectWithTag ("_GM");
			Fading f = gm.GetComponent<Fading>();

			// fade out the current level
			float fadeTime = f.BeginFade(1);			
			// BeginFade returns the fade length, so waiting that long lets the fade finish before
			// the scene changes.
			yield return new WaitForSeconds(fadeTime);
				
			Application.LoadLevel(Application.loadedLevel);
		
	}


	public void Home(){
		// Loads scene index 21 after the fade; the R and H keys in Update reload the level or load
		// index 0 at once, without fading.
		StartCoroutine(ChangeLevel(21));//Start changing the level.
	}


	IEnumerator ChangeLevel(int i){
		
			GameObject gm = GameObject.FindGameObjectWithTag ("_GM");
			Fading f = gm.GetComponent<Fading>();
			
			// fade out the current level
		float fadeTime = f.BeginFade(1);			
			yield return new WaitForSeconds(fadeTime);
			
			Application.LoadLevel(i);
		
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.R)) {
						Application.LoadLevel (Application.loadedLevel);
				}

		if (Input.GetKeyDown (KeyCode.H)) {
			Application.LoadLevel (0);
		}
	}

}
