/*
 * Holds references to the race HUD elements. One second after start, a scene not marked firstRace
 * shows the left and right controls only when the ControlCarPlayer preference is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelRaceBut : MonoBehaviour {

	public GameObject barRpm;
		public GameObject falseStart; 
		public GameObject shift;
		public GameObject startReaction;
	public GameObject lf;
	public GameObject rg;
	public Image barTemEngine;
		public Image tempEngImg;
	public Image barNos;
		public Image nosImg;
		public Image imgBarSptite;
		public Text speed;
		public Text speedMetric;
		public Text gear;
		public Text time;	
		public Text timeStart;
		public Text position;
		public Text positionState;
		public Text timeFalseStart;
		public Button gearDown;
		public Button left;
		public Button right;
		public GameObject panelBad;
		public GameObject panelGood;
		public GameObject panelIdeal;
		public GameObject panelInfo;
	public bool firstRace;

		void Start () {
		// The one-second delay defers reading the control preference until after startup.
		Invoke ("_start", 1);
		


	}
	void _start () {
		if (!firstRace) {
			// A missing ControlCarPlayer key also reads as 0, so the buttons are shown by default.
			// With firstRace set, both controls keep their scene state.
			if (PlayerPrefs.GetInt ("ControlCarPlayer") == 0) {
					lf.SetActive (true);
					rg.SetActive (true);
			} else {
					lf.SetActive (false);
					rg.SetActive (false);
			}
		}
	}
}
