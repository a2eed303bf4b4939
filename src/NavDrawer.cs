/*
 * Slides a left-side drawer open with mouse drags and fades an overlay image as it opens, tracking
 * the drag from the press position and the current mouse position.
 */
using UnityEngine;
using UnityEngine.UI;

public class NavDrawer : MonoBehaviour {
	#region FIELDS
	public Image FillContent;
	public float FillMaxAlpha;
	public float DragWidth;
	Vector2 InitPos;
	Vector2 FinalPos;
	bool DragInit;
	#endregion
	#region UNITY_FUNCTIONS
	void Update ()
	{
		float Width = gameObject.GetComponent<RectTransform> ().sizeDelta.x; 
		Vector2 Pos = gameObject.GetComponent<RectTransform> ().anchoredPosition;
		if (Input.GetMouseButtonDown (0))
		{
			InitPos = Input.mousePosition;
			// Pressing to the right of the drawer closes it, because -Width - 2 is the fully
			// hidden position and the same lower bound the clamp uses.
			if (InitPos.x > Width)
			{
				gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 ( -Width - 2 , gameObject.GetComponent<RectTransform> ().anchoredPosition.y);			
			}
			DragInit = true;
		}
		if(DragInit)
		{
			FinalPos = Input.mousePosition;
			if (Input.GetMouseButtonUp (0))
			{
				DragInit = false;
			}
		}

		// For example, with Width 300, a press at x 20 and the mouse now at 170 put the drawer at
		// -150, half open. An InitPos.x of 0 means there has been no press yet.
		if (InitPos.x < DragWidth && InitPos.x != 0)
		{
			gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 ( FinalPos.x - InitPos.x - Width, gameObject.GetComponent<RectTransform> ().anchoredPosition.y);
		}
		gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (Mathf.Clamp (gameObject.GetComponent<RectTransform> ().anchoredPosition.x, -Width - 2, 0), gameObject.GetComponent<RectTransform> ().anchoredPosition.y);
		// Pos is read before this frame's moves. With Width 300, x -302 gives 0 and x 0 gives 1,
		// which is then scaled by FillMaxAlpha.
		float Value = Mathf.Abs (Mathf.Abs (Pos.x) / (Width + 2) - 1);
		FillContent.color = new Color (FillContent.color.r, FillContent.color.g, FillContent.color.b, Value * FillMaxAlpha);
		if(Input.GetMouseButtonUp(0))
		{
		}
	}
	#endregion
}
