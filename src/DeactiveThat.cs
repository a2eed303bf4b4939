/*
 * Hides targetgameobject once any Box-tagged collider enters this trigger.
 */
using UnityEngine;

public class DeactiveThat : MonoBehaviour 
{
	public GameObject targetgameobject;
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Box") 
		{
			targetgameobject.SetActive(false);
		}
	}
}
