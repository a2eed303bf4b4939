/*
 * Sets boxHere2 when a "Box"-tagged object enters and clears it on exit; BoxHere1 polls it.
 */
using UnityEngine;

public class BoxHere2 : MonoBehaviour {

	public bool boxHere2;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "Box") {
			boxHere2 = true;
		}
	}
	void OnTriggerExit(Collider other){
		if (other.tag == "Box") {
			boxHere2 = false;
		}
	}
}
