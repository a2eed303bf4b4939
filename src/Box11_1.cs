/*
 * Slides this box onto endPosGameobject2 after it enters a "PutDown" trigger while the linked box2
 * has not set droped2. A "Droped1" trigger marks this box as dropped and plays the landing clip.
 */
using UnityEngine;

public class Box11_1 : MonoBehaviour {

	public bool droped2;
	public GameObject box2;
	public GameObject endPosGameobject2;
	private Vector3 startPos;
	private Vector3 endPos;
	private bool moveDown2;
	public AudioClip boxIsDown;
	private AudioSource audio;
	void Start () {
		audio = GetComponent<AudioSource> ();
		moveDown2 = false;
	}

	void FixedUpdate(){
		startPos = gameObject.transform.position;
		if (moveDown2) {
			endPos = endPosGameobject2.transform.position;
			// In FixedUpdate, deltaTime is the fixed step, so with 0.02 s the box closes 0.2 of
			// the remaining gap each step.
			gameObject.transform.position = Vector3.Lerp (startPos, endPos, 10 * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
		}
	}


	void OnTriggerEnter(Collider other){
		if (other.tag == "Droped1")
		{
			droped2 = true;
			audio.PlayOneShot(boxIsDown, 1);
		}
		if (other.tag == "PutDown")
		{
			Box11_1 box2Script = box2.GetComponent<Box11_1>();
			if (!box2Script.droped2)
			{
				moveDown2 = true;
			}
		}
	}
}
