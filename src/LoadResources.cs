/*
 * Pauses all audio and spawns the city prefab at this object's position and rotation when the
 * object wakes.
 */
using UnityEngine;

public class LoadResources : MonoBehaviour {
	public GameObject city;
	
	void Awake () {
			AudioListener.pause = true;
			GameObject cityG = Instantiate(city, gameObject.transform.position, gameObject.transform.rotation) as GameObject;
		}
}
