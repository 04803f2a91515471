/*
 * Shows a black panel at scene start, activates the canvas one second later and fades the panel
 * out each frame while ButtonMenu.StartScene is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadResourceLevel : MonoBehaviour
{

		public static bool okScene = true;

		public string canvasName;
		public GameObject canvas;
		private GameObject model;
		private Vector3 vectorPos = new Vector3 (318.5f, 179, 0);
		private Quaternion vectorRot = new Quaternion (0, 0, 0, 0);
		public Image _panelBlack;

		void Awake ()
		{
		}

		void Start ()
		{
				Resources.UnloadUnusedAssets ();
				_panelBlack.enabled = true;
				Invoke ("LoadCanvas", 1);
		}
		
		void LoadCanvas ()
		{
				canvas.SetActive (true);
		}

		// Update is called once per frame
		void Update ()
		{
				if (!ButtonMenu.StartScene) {
						Color c = _panelBlack.color;
						// At 1.3 alpha per second, a fully opaque panel fades in about 0.77
						// seconds.
						if (c.a > 0)
								c.a -= 1.3f * Time.deltaTime;
						_panelBlack.color = c;
						// The last step can take alpha below zero; this check still catches it,
						// and setting StartScene stops further fading.
						if (c.a <= 0) {
								_panelBlack.enabled = false;
								ButtonMenu.StartScene = true;
						}
				}
		}
}
