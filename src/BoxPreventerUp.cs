/*
 * Flags Player and Wall overlap on this trigger, set on every OnTriggerStay and cleared on exit;
 * BoxPreventerMain reads playerIsUp.
 */
using UnityEngine;

public class BoxPreventerUp : MonoBehaviour 
{
	public bool playerIsUp;
	public bool wallIsUp;

	void Start ()
	{
	
	}
	
	void Update () 
	{
			
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Player")
		{
			playerIsUp = true;
		}
		
		if(other.tag == "Wall")
		{
			wallIsUp = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			playerIsUp = false;
		}
		
		if(other.tag == "Wall")
		{
			wallIsUp = false;
		}
	}
}
