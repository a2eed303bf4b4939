using UnityEngine;

/// <summary>
/// Tutorial hints on the MainCamera: BoxHereLite, BoxHerePro and the falling player each show
/// their own.
/// </summary>
public class tut : MonoBehaviour 
{
	public GameObject boxHereHint;
	public GameObject boxHereProHint;
	public GameObject ohHint;

	public void BoxHere()
	{
		boxHereHint.SetActive (true);
	}

	public void BoxHerePro()
	{
		boxHereProHint.SetActive (true);
	}

	/// <summary>
	/// Called once when a fall starts.
	/// </summary>
	public void Oh()
	{
		ohHint.SetActive (true);
	}
}
