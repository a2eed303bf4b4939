using UnityEngine;

public class CameraFollow : MonoBehaviour 
{
	public GameObject chickenPlayer;

	private Vector3 shouldPos;
	// Use this for initialization


	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Using deltaTime as t closes about 1/60 of the gap per frame at 60 fps. Height stays
		// fixed at 15.
		shouldPos = Vector3.Lerp (gameObject.transform.position, chickenPlayer.transform.position, Time.deltaTime );
		gameObject.transform.position = new Vector3 (shouldPos.x, 15f, shouldPos.z);
	}
}
