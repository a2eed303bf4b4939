/*
 * When a Box-tagged collider enters, calls BoxHerePro on the camera's tut.
 */
using UnityEngine;

public class BoxHerePro : MonoBehaviour
{
	void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "Box" ) 
		{
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<tut>().BoxHerePro();
		}
	}
}
