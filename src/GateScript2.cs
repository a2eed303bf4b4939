/*
 * Lowers this gate in a short burst whenever the linked DetectorForGate sets boxHere, and clears
 * the flag after 0.16 s. Unlike GateScript, it has no raising path, so boxExitHere is never read.
 */
using UnityEngine;
using System.Collections;

public class GateScript2 : MonoBehaviour {
public GameObject forGate;
	private Vector3 endPos;
	private Vector3 startPos;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		DetectorForGate detector = forGate.GetComponent<DetectorForGate> ();

		if (detector.boxHere) {
			startPos = gameObject.transform.position;
			endPos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - 1.8f, gameObject.transform.position.z);
			gameObject.transform.position = Vector3.Lerp (startPos, endPos, 5 * Time.deltaTime);
			// Every frame with the flag set starts another timer; the earliest one clears it.
			StartCoroutine (Wait (0.16f));
		}

	}
	
	IEnumerator Wait(float i){
		DetectorForGate detector = forGate.GetComponent<DetectorForGate> ();
		yield return new WaitForSeconds (i);
		detector.boxHere = false;
	}
}
