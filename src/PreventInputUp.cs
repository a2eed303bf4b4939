using UnityEngine;

/// <summary>
/// Sensor on the player's up side: set while a Wall overlaps it, cleared on exit, read by Bounce.
/// </summary>
public class PreventInputUp : MonoBehaviour 
{
	public bool isTouchingUp;

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingUp = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingUp = false;
		}
	}
}
