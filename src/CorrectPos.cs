/*
 * Snaps this object onto a CorrectPos trigger's position on entry.
 */
using UnityEngine;

public class CorrectPos : MonoBehaviour 
{
	public bool DestroyAfterCollision;
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "CorrectPos") 
		{
			gameObject.transform.position = other.transform.position;

			if(DestroyAfterCollision)
			{
				// Destroy on a collider removes only that component, and its object stays.
				Destroy(other);
			}
		}
	}
}
