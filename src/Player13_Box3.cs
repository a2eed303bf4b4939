/*
 * Fails the level when the player enters a "PutDown" trigger while none of the three linked
 * Box11_1 boxes has droped2 set. The player's bounce, animation and Rigidbody components are
 * destroyed, the error clip plays and moveDown1 is raised. Each physics step then eases the player
 * toward endPosGameobject1. The first such step starts the restart chain: a 1 s pause, a fade
 * begun through the "_GM" object's Fading, a wait for the returned time, then a reload of the
 * current scene.
 */
using UnityEngine;
using System.Collections;

public class Player13_Box3 : MonoBehaviour {

	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public GameObject playerParent;
	public GameObject player;
	public GameObject mazeyPlayer;
	public GameObject endPosGameobject1;
	private Vector3 startPos;
	private Vector3 endPos1;
	private Vector3 endPos2;
	private bool moveDown1;
	private bool moveDown2;
	private bool restarting;
	public AudioClip error;
	private AudioSource audio;
	void Start () {
		audio = GetComponent<AudioSource> ();
		moveDown1 = false;
		moveDown2 = false;
		endPos1 = endPosGameobject1.transform.position;
	}
	
	IEnumerator Restart () {
		yield return new WaitForSeconds (1);
		StartCoroutine (Restart1());
	}
	IEnumerator Restart1(){
		// Needs an active object tagged "_GM" that carries a Fading component.
		float fadeTime = GameObject.FindGameObjectWithTag ("_GM").GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds (fadeTime);
		Application.LoadLevel (Application.loadedLevel);
	}

	void Update(){
		startPos = gameObject.transform.position;
	}
	
	void FixedUpdate(){
		if (moveDown1) {
			endPos1 = endPosGameobject1.transform.position;
			// With a 0.02 s fixed step, t is 0.2, so each step closes a fifth of the gap to the
			// target.
			gameObject.transform.position = Vector3.Lerp (startPos, endPos1, 10 * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
			// Started once; the slide goes on until the reload.
			if (!restarting) {
				restarting = true;
				StartCoroutine (Restart());
			}
		}
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag == "PutDown")
		{
			Box11_1 box1Script = box1.GetComponent<Box11_1>();
			Box11_1 box2Script = box2.GetComponent<Box11_1>();
			Box11_1 box3Script = box3.GetComponent<Box11_1>();
			// One dropped box among the three is enough to let the player pass.
			if (!box1Script.droped2 && !box2Script.droped2 && !box3Script.droped2) {
				Destroy(player.GetComponent<Bounce> ());
				Destroy(mazeyPlayer.GetComponent<Animator> ());
				Destroy (mazeyPlayer.GetComponent<AnimationController> ());
				Destroy(GetComponent<Rigidbody> ());
				audio.PlayOneShot(error, 1);
				StartCoroutine(Wait(2));
				moveDown1 = true;
			}
		}
	}
	
	IEnumerator Wait(float i){
		yield return new WaitForSeconds (i);
	}
}
