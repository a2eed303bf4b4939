using UnityEngine;

/// <summary>
/// Sensor on the player's left side: set while a Wall overlaps it, cleared on exit, read by Bounce.
/// </summary>
public class PreventInputLeft : MonoBehaviour 
{
	public bool isTouchingLeft;

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingLeft = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Wall")
		{
			isTouchingLeft = false;
		}
	}
}
