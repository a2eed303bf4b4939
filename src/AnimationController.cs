/*
 * Turns this object to face each swipe or arrow-key direction, and briefly shows a go-back object
 * on a GoBack trigger. Update collects touch start and end points in fp and lp. On release it
 * picks a yaw: right 90, left -90, up 0, down 180. A touch that moves no more than dragDistance on
 * either axis counts as up. Swipes also set the matching public flag, while arrow keys only
 * rotate.
 */
using UnityEngine;
using System.Collections;

public class AnimationController : MonoBehaviour 
{
	private Animator anim;
	public GameObject thePlayer;
	public GameObject rightGameObject;
	public GameObject leftGameObject;
	public GameObject upGameObject;
	public GameObject downGameObject;
	
	public GameObject goBackG;
	
	private Vector3 fp;
	private Vector3 lp;
	public float dragDistance;
	public bool up;
	public bool down;
	public bool right;
	public bool left;


	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "GoBack") {
			goBackG.SetActive(true);
			// MyCoroutine hides goBackG again after three seconds; a second GoBack hit inside that
			// window starts another timer.
			StartCoroutine(MyCoroutine());
		}
	}
	
	IEnumerator MyCoroutine()
	{
		yield return new WaitForSeconds (3);
		goBackG.SetActive (false);
	}

	void Start () 
	{
		anim = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// fp and lp are single fields shared by all touches, so several fingers at once overwrite
		// each other's points.
		foreach (Touch touch in Input.touches) 
		{
			if(touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
				lp = touch.position;
			}
			if(touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
			}
			if(touch.phase == TouchPhase.Ended)
			{	
				if(Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance)
				{
					// The larger axis decides: fp (100,100), lp (180,130) and dragDistance 50 give
					// dx 80 against dy 30, a right swipe.
					if(Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
					{
						if(lp.x > fp.x)  
						{					 
							gameObject.transform.rotation= Quaternion.Euler(0, 90, 0);
							right = true;
						}
						else 
						{
							gameObject.transform.rotation= Quaternion.Euler(0, -90, 0);
							left = true;
						}
					}
					else
					{
						if (lp.y > fp.y)  
						{					 
							gameObject.transform.rotation= Quaternion.Euler(0, 0, 0);
							up = true;
						}
						else 
						{
							gameObject.transform.rotation= Quaternion.Euler(0, 180, 0);
							down = true;
						}
					}                
				}
				else
				{	
					gameObject.transform.rotation= Quaternion.Euler(0, 0, 0);
					up = true;
				}
			}
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			gameObject.transform.rotation= Quaternion.Euler(0, 90, 0);
		}		
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			gameObject.transform.rotation= Quaternion.Euler(0, -90, 0);
		}
		
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			gameObject.transform.rotation= Quaternion.Euler(0, 0, 0);
		}
		
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			gameObject.transform.rotation= Quaternion.Euler(0, 180, 0);
		}
	}
}
