using UnityEngine;

/// <summary>
/// Both methods are empty; this component has no runtime effect.
/// </summary>
public class actionPrice : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
