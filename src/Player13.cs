/*
 * Handles two fall traps: entering "PutDown" before box1 sets droped1, or "PutDown2" before box2
 * sets droped2. Either trap destroys the player's bounce, animation and Rigidbody components,
 * plays the error clip and raises the matching slide flag. FixedUpdate then eases the player
 * toward that trap's target and starts one restart sequence. The sequence waits 1 s, begins a fade
 * through the "_GM" object's Fading, waits the time that call returns and reloads the current
 * scene.
 */
using UnityEngine;
using System.Collections;

public class Player13 : MonoBehaviour {

	public GameObject box1;
	public GameObject box2;
	public GameObject playerParent;
	public GameObject player;
	public GameObject mazeyPlayer;
	public GameObject endPosGameobject1;
	public GameObject endPosGameobject2;
	private Vector3 startPos;
	private Vector3 endPos1;
	private Vector3 endPos2;
	private bool moveDown1;
	private bool moveDown2;
	private bool restarting;
	public AudioClip error;
	private AudioSource audio;
	void Start () {
		moveDown1 = false;
		moveDown2 = false;
		endPos1 = endPosGameobject1.transform.position;
		endPos2 = endPosGameobject2.transform.position;
		audio = GetComponent<AudioSource> ();
	}

	void Update(){
		// FixedUpdate lerps from this per-frame snapshot, so steps within one frame start from the
		// same point.
		startPos = gameObject.transform.position;
	}

	IEnumerator Restart () {
		yield return new WaitForSeconds (1);
		StartCoroutine (Restart1());
	}
	IEnumerator Restart1(){
		// This needs an active object tagged "_GM" carrying Fading; the value BeginFade returns
		// becomes the wait before the reload.
		float fadeTime = GameObject.FindGameObjectWithTag ("_GM").GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds (fadeTime);
		Application.LoadLevel (Application.loadedLevel);
	}


	/// <summary>
	/// Restart is started once, on the first physics step with a slide flag set.
	/// </summary>
	void FixedUpdate(){
		if (moveDown1) {
			endPos1 = endPosGameobject1.transform.position;
			gameObject.transform.position = Vector3.Lerp (startPos, endPos1, 10 * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
			if (!restarting) {
				restarting = true;
				StartCoroutine (Restart());
			}
		}
		// Both flags can be set at once; both lerps then start from the same startPos, so this
		// second write decides the position.
		if (moveDown2) {
			endPos2 = endPosGameobject2.transform.position;
			gameObject.transform.position = Vector3.Lerp (startPos, endPos2, 10 * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
			if (!restarting) {
				restarting = true;
				StartCoroutine (Restart());
			}
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "PutDown")
		{
			BoxNotMoveable6_1 boxScript = box1.GetComponent<BoxNotMoveable6_1>();
			if (!boxScript.droped1) {
				Destroy(player.GetComponent<Bounce> ());
				Destroy(mazeyPlayer.GetComponent<Animator> ());
				Destroy (mazeyPlayer.GetComponent<AnimationController> ());
				Destroy(GetComponent<Rigidbody> ());
				audio.PlayOneShot(error, 1);
				moveDown1 = true;
				StartCoroutine (Wait(2));
			}
		}
		if (other.tag == "PutDown2")
		{
			BoxNotMoveable6_1 box2Script = box2.GetComponent<BoxNotMoveable6_1>();
			if (!box2Script.droped2) {
				Destroy(player.GetComponent<Bounce> ());
				Destroy(mazeyPlayer.GetComponent<Animator> ());
				Destroy (mazeyPlayer.GetComponent<AnimationController> ());
				Destroy(GetComponent<Rigidbody> ());
				moveDown2 = true;
				audio.PlayOneShot(error, 1);
				StartCoroutine (Wait(2));
			}
		}
	}


	/// <summary>
	/// Ends after its delay with no further effect, so starting it changes nothing.
	/// </summary>
	IEnumerator Wait(float i){
		yield return new WaitForSeconds (i);
	}
}
