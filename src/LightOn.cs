using UnityEngine;

/// <summary>
/// Button that keeps the lights on only while a Player or Box stands in its trigger.
/// </summary>
public class LightOn : MonoBehaviour {
	public GameObject lights;
	public GameObject lightForButton;
	public GameObject lightHouse;
	public GameObject[] orange;
	public AudioClip lightOnSound;
	private AudioSource audio;
	private int inside;

	// Use this for initialization
	void Start () {
		lights.SetActive (false);
		audio = GetComponent<AudioSource> ();
		lightForButton.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		
		if (other.tag == "Player" || other.tag == "Box") {
			inside++;
			lights.SetActive(true);
			lightHouse.SetActive(false);
			foreach (GameObject g in orange)
				g.SetActive(true);
			lightForButton.SetActive (false);
			audio.PlayOneShot(lightOnSound, 1);
		}
	}

	/// <summary>
	/// Undoes OnTriggerEnter when the last Player or Box leaves, except that lightForButton is not
	/// turned back on, so it stays off once pressed.
	/// </summary>
	void OnTriggerExit(Collider other) {
		
		if ((other.tag == "Player" || other.tag == "Box") && --inside == 0) {
			lights.SetActive(false);
			lightHouse.SetActive(true);
			foreach (GameObject g in orange)
				g.SetActive(false);
			audio.PlayOneShot(lightOnSound, 1);
		}
	}

}
