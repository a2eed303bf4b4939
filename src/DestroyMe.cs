/*
 * Destroys this whole object when a Box-tagged collider enters its trigger.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour 
{
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Box") 
		{
			Destroy (gameObject);
		}
	}
}
