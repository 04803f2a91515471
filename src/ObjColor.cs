using UnityEngine;

/// <summary>
/// A painted part of the car body; BodyManager sets the material and colour of its renderer.
/// </summary>
public class ObjColor : MonoBehaviour {

	public Renderer rendrer;

	Color shown;

	// Shows the paint once it has changed.
	void Update () {
		Material paint = rendrer.material;
		if (paint != null && paint.color != shown) {
			shown = paint.color;
			EngineHost.Show (this, "paint " + paint.name + " " + shown);
		}
	}
}
