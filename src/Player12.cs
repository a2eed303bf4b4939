/*
 * Ends the attempt when the player reaches a "PutDown" trigger before either linked Box11_1 has
 * set droped2. The player's bounce, animation and Rigidbody components are destroyed and the error
 * clip plays. Each physics step then eases the player toward endPosGameobject1, and the current
 * scene reloads after 2 s.
 */
using UnityEngine;
using System.Collections;

public class Player12 : MonoBehaviour {

	public GameObject box1;
	public GameObject box2;
	public GameObject playerParent;
	public GameObject player;
	public GameObject mazeyPlayer;
	public GameObject endPosGameobject1;
	private Vector3 startPos;
	private Vector3 endPos1;
	private Vector3 endPos2;
	private bool moveDown1;
	private bool moveDown2;
	public AudioClip error;
	private AudioSource audio;
	void Start () {
		audio = GetComponent<AudioSource> ();
		moveDown1 = false;
		moveDown2 = false;
		// FixedUpdate reads this position again each step, so a moving target is followed.
		endPos1 = endPosGameobject1.transform.position;
	}

	void Update(){
		// All physics steps between two frames lerp from this same snapshot.
		startPos = gameObject.transform.position;
	}

	void FixedUpdate(){
		if (moveDown1) {
			endPos1 = endPosGameobject1.transform.position;
			gameObject.transform.position = Vector3.Lerp (startPos, endPos1, 10 * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "PutDown")
		{
			Box11_1 box1Script = box1.GetComponent<Box11_1>();
			Box11_1 box2Script = box2.GetComponent<Box11_1>();
			if (!box1Script.droped2 && !box2Script.droped2) {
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
		Application.LoadLevel (Application.loadedLevel);
	}
}
