using UnityEngine;

/// <summary>
/// The award shown for the day's quest. Whoever spawns it sets parent; it places itself there.
/// </summary>
public class AwardLang : MonoBehaviour {

	public RectTransform parent;

	void Start () {
		transform.SetParent (parent, false);
	}
}
