/*
 * The player's first entry shows lol for 3 s and then sets done; later entries show doitg for 3 s.
 */
using UnityEngine;
using System.Collections;

public class LOL : MonoBehaviour {

	public GameObject lol;
	public GameObject doitg;
	private bool done;

	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player")
		{
			// done is set only once the 3 s have passed, so re-entries before then show lol again.
			if (!done) {
				lol.SetActive (true);
				StartCoroutine (MyCoroutine ());
			}
			if (done) {
				doitg.SetActive (true);
				StartCoroutine (doit ());
			}
		}
	}
	IEnumerator doit()
	{
		yield return new WaitForSeconds (3);
		doitg.SetActive (false);
	}
	IEnumerator MyCoroutine()
	{
		yield return new WaitForSeconds(3);
		lol.SetActive (false);
		done = true;
	}
}
