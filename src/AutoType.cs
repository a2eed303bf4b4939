/*
 * Reveals or erases a UI Text one character at a time: Start caches the original text as the
 * target, and each coroutine step waits DurationPerChar, changes one character, then starts itself
 * again until done.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AutoType : MonoBehaviour {
	public float DurationPerChar;
	private string Content;
	private string ToType;
	// Use this for initialization
	void Start () {
		ToType = gameObject.GetComponent<Text>().text;
	}

	public void TypeInTxt()
	{
		gameObject.GetComponent<Text>().text = string.Empty;
		StartCoroutine("TypeIn");
	}

	public void TypeOutTxt()
	{
		gameObject.GetComponent<Text>().text = ToType;
		StartCoroutine("TypeOut");
	}
	
	IEnumerator TypeIn()
	{
		yield return new WaitForSeconds(DurationPerChar);
		string Content = gameObject.GetComponent<Text>().text;
		if(Content.Length == ToType.Length)
			yield break;
		// Takes the target character at the current shown length; with "ab" shown of "abc", it
		// adds 'c'.
		string ToAdd = ToType[Content.Length].ToString();
		gameObject.GetComponent<Text>().text = Content + ToAdd;
		if(Content.Length+1 != ToType.Length)
		{
			StartCoroutine("TypeIn");
		}
	}

	IEnumerator TypeOut()
	{
		yield return new WaitForSeconds(DurationPerChar);
		string Content = gameObject.GetComponent<Text>().text;
		if(Content.Length == 0)
			yield break;
		gameObject.GetComponent<Text>().text = Content.Substring(0, Content.Length-1);
		// Stops starting new steps once this removal has emptied the text.
		if(Content.Length-1 != 0)
		{
			StartCoroutine("TypeOut");
		}
	}
}
