/*
 * Handles the player's hazard triggers. A DFG tag only plays the error clip. A PutDown or PutDown2
 * trigger whose linked box has not been dropped strips the player's physics and animation
 * components and sets a flag. FixedUpdate then pulls the player toward an end marker and, once,
 * schedules a reload of the current scene after a one-second pause and a fade.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour {
	public GameObject box1;
	public GameObject box2;
	public GameObject playerParent;
	public GameObject player;
	public GameObject mazeyPlayer;
	public GameObject endPosGameobject1;
	public GameObject endPosGameobject2;
	/// <summary>
	/// startPos is refreshed in each Update, so each Lerp step starts from the current position.
	/// With the default fixed step of 0.02, t = 10 * 0.02 = 0.2, which covers 20% of the remaining
	/// distance per step.
	/// </summary>
	private Vector3 startPos;
	private Vector3 endPos1;
	private Vector3 endPos2;
	private bool moveDown1;
	private bool moveDown2;
	/// <summary>
	/// restarting limits the reload coroutine and the Oh call to a single start, even though
	/// FixedUpdate keeps running while a moveDown flag is set.
	/// </summary>
	private bool restarting;
	public AudioClip error;
	private AudioSource audio;
	void Start () {
		audio = GetComponent<AudioSource> ();
		moveDown1 = false;
		moveDown2 = false;
		endPos1 = endPosGameobject1.transform.position;
		endPos2 = endPosGameobject2.transform.position;
	}

	void Update () {
		startPos = this.gameObject.transform.position;

	}
	IEnumerator Restart()
	{
		yield return new WaitForSeconds (1f);
		StartCoroutine(Restart1 ());
	}
	IEnumerator Restart1()
	{
		// The value BeginFade returns is used as the wait before the same scene index is reloaded.
		float fadeTime = GameObject.FindGameObjectWithTag ("_GM").GetComponent<Fading> ().BeginFade(1);
		yield return new WaitForSeconds (fadeTime);
		Application.LoadLevel(Application.loadedLevel);
	}

	void FixedUpdate()
	{
		if (moveDown1 == true) {
			endPos1 = endPosGameobject1.transform.position;
			this.gameObject.transform.position = Vector3.Lerp(startPos, endPos1, 10*Time.deltaTime);
			this.gameObject.transform.rotation = Quaternion.Euler(0,0,0);

			if (!restarting) {
				restarting = true;
				StartCoroutine(Restart());
				GameObject.FindGameObjectWithTag("MainCamera").GetComponent<tut>().Oh();
			}
		}
		if (moveDown2 == true) {
			endPos2 = endPosGameobject2.transform.position;
			this.gameObject.transform.position = Vector3.Lerp(startPos, endPos2, 10*Time.deltaTime);
			this.gameObject.transform.rotation = Quaternion.Euler(0,0,0);
			
			if (!restarting) {
				restarting = true;
				StartCoroutine(Restart());
				GameObject.FindGameObjectWithTag("MainCamera").GetComponent<tut>().Oh();
			}
		}

	}
	public void OnTriggerEnter(Collider other)
	{

		if (other.tag == "DFG")
		{
			audio.PlayOneShot(error, 1);
		}

		if (other.tag == "PutDown")
		{
			BoxNotMoveable6_1 a = box1.GetComponent<BoxNotMoveable6_1>();
			if (a.droped1 == false)
			{
				// With these components and the Rigidbody removed, neither physics nor the
				// animator moves the player while FixedUpdate pulls it.
				Destroy(player.GetComponent<Bounce>());
				Destroy(mazeyPlayer.GetComponent<Animator>());
				Destroy(mazeyPlayer.GetComponent<AnimationController>());
				Destroy(this.GetComponent<Rigidbody>());
				audio.PlayOneShot(error, 1);
				StartCoroutine(Wait(2f));
				moveDown1 = true;

			}
		}
		if (other.tag == "PutDown2")
		{
			BoxNotMoveable8_2 b = box2.GetComponent<BoxNotMoveable8_2>();
			if (b.droped2 == false)
			{
				Destroy(player.GetComponent<Bounce>());
				Destroy(mazeyPlayer.GetComponent<Animator>());
				Destroy(mazeyPlayer.GetComponent<AnimationController>());
				Destroy(this.GetComponent<Rigidbody>());
				audio.PlayOneShot(error, 1);
				StartCoroutine(Wait(2f));
				moveDown2 = true;
			}
		}
	}
	
	IEnumerator Wait(float a)
	{
		yield return new WaitForSeconds(a);
	}

}
