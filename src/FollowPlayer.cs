using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
	public GameObject player;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Copies the player's x and z each frame with no smoothing, at a fixed height of -1.5.
		gameObject.transform.position = new Vector3 (player.transform.position.x, -1.5f, player.transform.position.z);
		
	}
}
