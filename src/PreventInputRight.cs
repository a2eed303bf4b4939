using UnityEngine;

/// <summary>
/// Sensor on the player's right side: set while a Wall overlaps it, cleared on exit, read by Bounce.
/// </summary>
public class PreventInputRight : MonoBehaviour 
{
	public bool isTouchingRight;

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingRight = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingRight = false;
		}
	}
}
