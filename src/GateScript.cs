/*
 * Lowers or raises this gate in a short burst when the linked DetectorForGate sets boxHere or
 * boxExitHere. A timed coroutine then clears that flag, so the motion stops without any other
 * input.
 */
using UnityEngine;
using System.Collections;

public class GateScript : MonoBehaviour {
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
			// The target is rebuilt from the current position each frame, so each frame moves
			// 5·deltaTime·1.8 units: at 60 fps that is 0.15, or about 1.4 over 0.16 s.
			endPos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - 1.8f, gameObject.transform.position.z);
			gameObject.transform.position = Vector3.Lerp (startPos, endPos, 5 * Time.deltaTime);
			// A new timer starts every frame the flag is set; the one from the first frame clears
			// it first.
			StartCoroutine (Wait (0.16f));
		}
		
		if (detector.boxExitHere) {
			startPos = gameObject.transform.position;
			endPos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 1.8f, gameObject.transform.position.z);
			gameObject.transform.position = Vector3.Lerp (startPos, endPos, 5 * Time.deltaTime);
			StartCoroutine (Wait1 (0.16f));
		}
	}

	IEnumerator Wait(float i){
		DetectorForGate detector = forGate.GetComponent<DetectorForGate> ();
		yield return new WaitForSeconds (i);
		detector.boxHere = false;
	}
	IEnumerator Wait1(float i){
		DetectorForGate detector = forGate.GetComponent<DetectorForGate> ();
		yield return new WaitForSeconds (i);
		detector.boxExitHere = false;
	}

}
