/*
 * Every frame, tags the child "Wall" while both this trigger and the linked BoxHere2 report a
 * "Box" inside, and "Box" otherwise.
 */
using UnityEngine;

public class BoxHere1 : MonoBehaviour {

public bool boxHere1;
	public GameObject forBoxHere2;
	public GameObject child;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		BoxHere2 boxHere2Script = forBoxHere2.GetComponent<BoxHere2> ();
		if (boxHere2Script.boxHere2 && boxHere1) {
			child.tag = "Wall";
		}
		// This test is the exact negation of the one above, so only one retagging runs per frame.
		if (!boxHere2Script.boxHere2 || !boxHere1) {
			child.tag = "Box";
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "Box") {
			boxHere1 = true;
		}
	}
	void OnTriggerExit(Collider other){
		if (other.tag == "Box") {
			boxHere1 = false;
		}
	}
}
