using UnityEngine;

/// <summary>
/// Empty Start and Update still cost a call each frame while enabled.
/// </summary>
public class SettingUiPlaeyr : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
