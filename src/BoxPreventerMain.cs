/*
 * Each frame retags child as Wall when playerIsUp and wallIsDown both hold; otherwise retags it
 * Box unless TagBoxAsWall.hereForWall is set.
 */
using UnityEngine;

public class BoxPreventerMain : MonoBehaviour 
{
	public GameObject child;
	public GameObject upPreventer;
	public GameObject downPreventer;


	void Start ()
	{
	
	}
	
	void Update () 
	{
		BoxPreventerUp upPrevent = upPreventer.GetComponent<BoxPreventerUp>();
		BoxPreventerDown downPrevent = downPreventer.GetComponent<BoxPreventerDown>();

		if (upPrevent.playerIsUp && downPrevent.wallIsDown) {
			child.tag = "Wall";
				}

		if (!upPrevent.playerIsUp || !downPrevent.wallIsDown) 
		{
			TagBoxAsWall hereForWall = gameObject.GetComponent <TagBoxAsWall>();
			if(!hereForWall.hereForWall)
			{
				
				child.tag = "Box";
			}
		}
	}
}
