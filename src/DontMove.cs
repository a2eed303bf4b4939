/*
 * Keeps child tagged Wall until the gate detector reports a box; after that unTag latches and
 * child stays tagged Box.
 */
using UnityEngine;

public class DontMove : MonoBehaviour
{
	public GameObject forGate;
	public GameObject child;
	private bool unTag;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		DetectorForGate boxhere = forGate.GetComponent<DetectorForGate>();
		
		if (!boxhere.boxHere) 
		{
			child.tag = "Wall";
		}
		else
		{
			unTag = true;
		}

		if (unTag) 
		{
			child.tag = "Box";
		}
	}
}
