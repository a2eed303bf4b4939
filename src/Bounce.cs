/*
 * Moves the player one two-unit grid step per swipe, tap or arrow key, gliding there over a few
 * frames with a scratch sound. A step sets endPos only when the object already sits at endPos and
 * the matching blocker flag is off. Right is +z, left -z, up -x and down +x, and a short tap steps
 * up. Update and FixedUpdate both advance the glide, and perc returning to 1 lets the next input
 * start another.
 */
using UnityEngine;

public class Bounce : MonoBehaviour 
{
	private float lerpTime;
	private float currentlerpTime;
	
	private Vector3 startPos;
	private Vector3 endPos;
	
	/// <summary>
	/// perc starts at 1 so the first input passes the perc == 1 checks.
	/// </summary>
	private float perc = 1.0f;
	
	private bool firstInput;
	
	public bool justJump;
	
	public GameObject rightGameObject;
	public GameObject leftGameObject;
	public GameObject upGameObject;
	public GameObject downGameObject;
	
	private Vector3 fp;
	private Vector3 lp;
	public float dragDistance;
	public bool up;
	public bool down;
	public bool right;
	public bool left;
	
	public AudioClip Scratch1;
	public AudioClip Scratch2;
	private AudioSource audio;

	void Start()
	{
		audio = GetComponent<AudioSource> ();
		audio.volume = 0.5f;
		// endPos starts at the current position, so the arrival checks hold before any move.
		endPos = transform.position;
	}



	void doJump(){
		// Integer Random.Range excludes 6, so cases 0 to 5 are equally likely: Scratch2 plays one
		// time in six, Scratch1 otherwise.
		switch (Random.Range (0, 6)) {
		case 0:
			audio.PlayOneShot(Scratch1, 0.2f);
			break;
		case 1:
			audio.PlayOneShot(Scratch1, 0.2f);
			break;
		case 2:
			audio.PlayOneShot(Scratch2, 0.2f);
			break;
		case 3:
			audio.PlayOneShot(Scratch1, 0.2f);
			break;
		case 4:
			audio.PlayOneShot(Scratch1, 0.2f);
			break;
		case 5:
			audio.PlayOneShot(Scratch1, 0.2f);
			break;
		}
	}
	
	void Update()
	{
		
		PreventInputRight rstop = rightGameObject.GetComponent<PreventInputRight>();
		PreventInputLeft lstop = leftGameObject.GetComponent<PreventInputLeft>();
		PreventInputUp upstop = upGameObject.GetComponent<PreventInputUp>();
		PreventInputDown downstop = downGameObject.GetComponent<PreventInputDown>();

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
					if(Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
					{
						if(lp.x > fp.x)  
						{					 
							right = true;
							// Unity's Vector3 equality is approximate, so a glide that stopped
							// very close to endPos still counts as arrived.
							if(gameObject.transform.position == endPos && !rstop.isTouchingRight)
							{
								endPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 2f);
								doJump();
								GoRight();
							}
						}
						else 
						{
							left = true;
							if(gameObject.transform.position == endPos && !lstop.isTouchingLeft)
							{								
								endPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 2f);
								doJump();
								GoLeft();
							}
						}
					}
					else
					{
						if (lp.y > fp.y)
						{					 
							up = true;
							if(gameObject.transform.position == endPos && !upstop.isTouchingUp)
							{								
								endPos = new Vector3 (transform.position.x - 2f, transform.position.y, transform.position.z );
								doJump();
								GoUp();
							}
						}
						else 
						{
							down = true;
							if(gameObject.transform.position == endPos && !downstop.isTouchingDown)
							{								
								endPos = new Vector3 (transform.position.x + 2f, transform.position.y, transform.position.z );
								doJump();
								GoDown();
							}
						}
					}                
				}
				else
				{	
					up = true;
					if(gameObject.transform.position == endPos && !upstop.isTouchingUp)
					{								
						endPos = new Vector3 (transform.position.x - 2f, transform.position.y, transform.position.z );
						doJump();
						Tap();
					}
				}
			}
		}

		// Any arrow press restarts the glide timer when perc is 1, even if a blocker then keeps
		// endPos unchanged; the glide then runs toward the current spot.
		if(Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow))
		{
			if(perc == 1f)
			{
				lerpTime = 1f;
				currentlerpTime = 0f;
				firstInput = true;		
				justJump = true;
			}
		}	
		
		// startPos is reset to the current position every frame, so each Lerp covers fraction perc
		// of the gap still left, not of the whole step.
		startPos = gameObject.transform.position;
		
		if (Input.GetKeyDown(KeyCode.RightArrow) && gameObject.transform.position == endPos && !rstop.isTouchingRight) 
		{
			endPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 2f);
			doJump();
		}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow) && gameObject.transform.position == endPos && !lstop.isTouchingLeft)
		{
			endPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 2f);
			doJump();
		}
		
		if (Input.GetKeyDown(KeyCode.UpArrow) && gameObject.transform.position == endPos && !upstop.isTouchingUp)
		{
			endPos = new Vector3 (transform.position.x - 2f, transform.position.y, transform.position.z);
			doJump();
		}
		
		if (Input.GetKeyDown(KeyCode.DownArrow) && gameObject.transform.position == endPos && !downstop.isTouchingDown)
		{
			endPos = new Vector3 (transform.position.x + 2f, transform.position.y, transform.position.z);
			doJump();
		}
		
		if (firstInput)
		{
			// At 7.5 per second against lerpTime 1, perc passes 0.8 after about 0.11 s from this
			// loop alone; FixedUpdate adds its share, so it ends sooner.
			currentlerpTime += (Time.deltaTime * 7.5f);
			perc = currentlerpTime/lerpTime;
			
			gameObject.transform.position = Vector3.Lerp(startPos, endPos, perc);
			
			// Above 0.8 perc is forced back to 1 at frame end; once currentlerpTime reaches 1 the
			// Lerp clamps and the object sits on endPos.
			if (perc > .8)
			{
				perc = 1.0f;
			}
			// Because of rounding, justJump clears once perc passes 0.5.
			if(Mathf.Round(perc) == 1) {
				justJump = false;
			}
			
		}		
		
	}
	
	void FixedUpdate()
	{

		if (firstInput)
		{
			currentlerpTime += (Time.fixedDeltaTime * 7.5f);
			perc = currentlerpTime/lerpTime;
			
			gameObject.transform.position = Vector3.Lerp(startPos, endPos, perc);
			
			if (perc > .8)
			{
				perc = 1.0f;
			}
			if(Mathf.Round(perc) == 1) {
				justJump = false;
			}
		}
	}

	/// <summary>
	/// GoRight, GoLeft, GoUp, GoDown and Tap all do the same: restart the glide timer only when the
	/// previous glide has finished.
	/// </summary>
	void GoRight()
	{
		if(perc == 1f)
		{
			lerpTime = 1f;
			currentlerpTime = 0f;
			firstInput = true;		
			justJump = true;
		}
	}

	void GoLeft()
	{
		if(perc == 1f)
		{
			lerpTime = 1f;
			currentlerpTime = 0f;
			firstInput = true;		
			justJump = true;
		}
	}

	void GoUp()
	{
		if(perc == 1f)
		{
			lerpTime = 1f;
			currentlerpTime = 0f;
			firstInput = true;		
			justJump = true;
		}
	}

	void GoDown()
	{
		if(perc == 1f)
		{
			lerpTime = 1f;
			currentlerpTime = 0f;
			firstInput = true;		
			justJump = true;
		}
	}

	void Tap()
	{
		if(perc == 1f)
		{
			lerpTime = 1f;
			currentlerpTime = 0f;
			firstInput = true;		
			justJump = true;
		}
	}
}
