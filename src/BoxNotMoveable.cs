/*
 * Freezes a pushable box: a Collider trigger plays a sound and sets notMoveable, and a PutDown
 * trigger makes FixedUpdate pull the box toward endPosGameobject.
 */
using UnityEngine;

public class BoxNotMoveable : MonoBehaviour 
{
	public bool notMoveable;
	public GameObject endPosGameobject;
	
	private Vector3 startPos;
	private Vector3 endPos;

	private bool moveDown;

	public AudioClip boxIsDown;
	private AudioSource audio;
	
	void Start()
	{
		audio = GetComponent<AudioSource> ();
		moveDown = false;
	}
	void FixedUpdate ()
	{
		startPos = gameObject.transform.position;

		if (moveDown) 
		{
			endPos = endPosGameobject.transform.position;
			
			// Each step covers ten times the step time of the remaining gap, for instance 0.2 at a
			// 0.02 s physics step, so the box eases in.
			gameObject.transform.position = Vector3.Lerp(startPos, endPos, 10f * Time.deltaTime);
			gameObject.transform.rotation= Quaternion.Euler(0, 0, 0);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Collider") 
		{
			audio.PlayOneShot(boxIsDown, 1.0f);
			notMoveable = true;
		}

		if (other.tag == "PutDown")
		{
				moveDown = true;
		}
	}
}
