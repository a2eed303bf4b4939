/*
 * On entering a "PutDown" trigger while the linked box's notMoveable flag is false, moves the
 * player parent one unit along negative x and y in a single step. It also destroys the Bounce,
 * Animator and AnimationController components that drive the player.
 */
using UnityEngine;

public class MoveDownPlayer : MonoBehaviour {

	public GameObject box;
	public GameObject playerParent;
	public GameObject player;
	public GameObject mazeyPlayer;
	public GameObject endPosGameobject;

	void Start () {
	
	}

	void Update(){
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "PutDown")
		{	
			BoxNotMoveable boxScript = box.GetComponent<BoxNotMoveable>();
			if (!boxScript.notMoveable) {
				playerParent.transform.position = new Vector3 (playerParent.transform.position.x -1 , playerParent.transform.position.y -1, playerParent.transform.position.z);	
				Destroy(player.GetComponent<Bounce> ());
				Destroy(mazeyPlayer.GetComponent<Animator> ());
				Destroy (mazeyPlayer.GetComponent<AnimationController> ());
			}
		}
	}
}
