using UnityEngine;

/// <summary>
/// A painted part of the car body; BodyManager sets the material and colour of its renderer.
/// </summary>
public class ObjColor : MonoBehaviour {

	public Renderer rendrer;
}
