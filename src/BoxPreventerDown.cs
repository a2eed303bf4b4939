/*
 * Tracks whether a Wall or the Player overlaps this trigger: OnTriggerStay sets the flag every
 * physics step while inside, and OnTriggerExit clears it.
 */
using UnityEngine;

public class BoxPreventerDown : MonoBehaviour 
{
	public bool wallIsDown;
	public bool playerIsDown;

	void Start ()
	{
	
	}
	
	void Update () 
	{
			
	}

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Wall")
		{
			wallIsDown = true;
		}
		
		if(other.tag == "Player")
		{
			playerIsDown = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Wall")
		{
			wallIsDown = false;
		}

		if(other.tag == "Player")
		{
			playerIsDown = false;
		}
	}
}
