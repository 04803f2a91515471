using UnityEngine;

/// <summary>
/// Plays the panel's close animation and removes the panel when an animation event calls Off.
/// </summary>
public class SettingPanelAnim : MonoBehaviour {

	Animator anim; //аниматор этого объекта
	public bool settings;

	bool backSeting = true;
	bool backTrue = true;
	// Use this for initialization
	void Start () 
	{
		//назначаем переменной аниматор объекта
		anim = GetComponent<Animator> ();

		backSeting = true;
		backTrue = true;
	}

	public void StartTrue()
	{
		backSeting = true;
		backTrue = true;
	}
	/// <summary>
	/// Clearing the flag makes Update set the animator's "Back" bool to false, which starts the
	/// closing animation.
	/// </summary>
	public void Back()
	{
		backSeting = false;
		backTrue = false;
		SoundGarage.PlayButtonClick ();
	}

	/// <summary>
	/// Acts only after Back. A settings panel is destroyed, any other panel is deactivated. The
	/// flags are reset so the panel opens normally when shown again.
	/// </summary>
	public void Off()
	{
		if(!backSeting)
		{
			if(settings)
			{
				Destroy (gameObject);
			}
			else
			{
				gameObject.SetActive (false);
			}
		}
		backSeting = true;
		backTrue = true;
	}

	// Update is called once per frame
	void Update () 
	{
		//передаём состояние в аниматор
		anim.SetBool("Back", backTrue);
	}
}
