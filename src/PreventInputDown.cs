using UnityEngine;

/// <summary>
/// Sensor on the player's down side: set while a Wall overlaps it, cleared on exit, read by Bounce.
/// </summary>
public class PreventInputDown : MonoBehaviour 
{
	public bool isTouchingDown;

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingDown = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingDown = false;
		}
	}
}
