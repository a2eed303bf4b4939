using UnityEngine;

/// <summary>
/// Keeps the box's child tagged Wall while a Wall overlaps the box; BoxPreventerMain reads
/// hereForWall before turning the child back to Box.
/// </summary>
public class TagBoxAsWall : MonoBehaviour 
{
	public GameObject child;
	public bool hereForWall;

	void Update () 
	{
		if (hereForWall) 
		{
			child.tag = "Wall";
		}
	}

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Wall")
		{
			hereForWall = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Wall")
		{
			hereForWall = false;
		}
	}
}
