/*
 * Sets boxHere with a working sound when a Box enters this trigger, and boxExitHere with an error
 * sound when one leaves; this class never clears either flag.
 */
using UnityEngine;

public class DetectorForGate : MonoBehaviour 
{
	public bool boxHere;
	public bool boxExitHere;

	public AudioClip errorSound;
	public AudioClip workingSound;
	private AudioSource audio;
	void Start () 
	{
		audio = GetComponent<AudioSource>();
	}

	void Update () 
	{
	}

	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Box") 
		{
			boxHere = true;
			audio.PlayOneShot(workingSound, 1f);
		}
	}

	void OnTriggerExit(Collider other) 
	{
		if (other.tag == "Box") 
		{
			boxExitHere = true;
			audio.PlayOneShot(errorSound, 0.7f);
		}
	}
}
