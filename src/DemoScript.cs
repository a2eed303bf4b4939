/*
 * Loads the scene named by the string passed to OpenLevel.
 */
using UnityEngine;

public class DemoScript : MonoBehaviour {

	#region FUNCTIONS
	public void OpenLevel (string Level)
	{

		Application.LoadLevel (Level);

	}
	#endregion
}
