/*
 * When a Player-tagged collider enters this trigger, it plays the level-up clip and removes the
 * mesh renderer and the LevelUpLight-tagged object. After half a second it starts a fade and loads
 * the next scene in build order.
 */
using UnityEngine;
using System.Collections;

public class LevelUp : MonoBehaviour {
	public AudioClip levelUp;
	private AudioSource audio;
	public GameObject particleSystem;
	private bool reached;
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {

		// reached latches on the first hit, so a second contact cannot start another fade and
		// load.
		if (other.tag == "Player" && !reached) {
			reached = true;
			GetComponent<AudioSource>().PlayOneShot(levelUp, 1);
			Destroy(gameObject.GetComponent<MeshRenderer>());
			Destroy(GameObject.FindGameObjectWithTag("LevelUpLight"));
			StartCoroutine(Wait(0.5f));
		}
	}



	IEnumerator Wait(float a)
	{
		yield return new WaitForSeconds(a);
		StartCoroutine (ChangeLevel(1));
	}


	IEnumerator ChangeLevel(int i)
	{
		float fadeTime = GameObject.FindGameObjectWithTag ("_GM").GetComponent<Fading> ().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel(Application.loadedLevel + 1);
	} 
}
