/*
 * When a Box-tagged collider enters, calls BoxHere on the camera's tut.
 */
using UnityEngine;

public class BoxHereLite : MonoBehaviour
{
	void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "Box" ) 
		{
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<tut>().BoxHere();
		}
	}
}
