using UnityEngine;

/// <summary>
/// A side's scrolling strip of decal buttons; its length follows the buttons in it.
/// </summary>
public class PanelScrollBottom : MonoBehaviour {

	private float widthButton = 150f;

	public void UpdateLenght () {
		RectTransform rect = GetComponent<RectTransform> ();
		rect.sizeDelta = new Vector2 (transform.childCount * widthButton, rect.sizeDelta.y);
	}
}
