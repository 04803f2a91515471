/*
 * Checks a connectivity endpoint at start. If the reply is "inetTrue", it shows the daily-quest
 * button, starts polling a server clock, reads the day's quest and award numbers and shows the
 * award prefab. awardDay is static so the bowling scene can load the same award prefab when the
 * player wins. The clock coroutine keeps polling for as long as the daily panel stays open.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class ServerDataQuest : MonoBehaviour {

    int sec;
    int min;
    int hour;
    int quest;
    int award;

    public Text time;

    bool minTrue;
    bool hourTrue;

    private string urlMin = "http://quest-server.example/api/timerMin.php";
    private string urlSec = "http://quest-server.example/api/timerSec.php";
    private string urlHour = "http://quest-server.example/api/timerEveryDay/timerHour.php";
    private string internetActive = "http://quest-server.example/api/inet.php";
    private string urlQuest = "http://quest-server.example/api/timerEveryDay/quest.txt";
    private string urlAward = "http://quest-server.example/api/timerEveryDay/award.txt";

    public GameObject panelEveryDay;

    public GameObject button;
    bool internet;

    public RectTransform awardPanel;
    public static int awardDay;

    void Awake()
    {
        
    }

    IEnumerator Start ()
    {
        WWW activeWWW = new WWW(internetActive);
        yield return (activeWWW);
        // Any other reply, including the empty text of a failed request, hides the button and
        // skips the quest and award requests.
        if(activeWWW.text == "inetTrue")
        {
            internet = true;
            button.SetActive(true);
            StartCoroutine(timeActionsUp());
            WWW wwwQuest = new WWW(urlQuest);
            yield return (wwwQuest);
            // int.Parse throws on a non-numeric reply, which ends this coroutine before awardDay
            // is set, so awardDay keeps its previous value.
            quest = int.Parse(wwwQuest.text.Trim());
            WWW wwwAward = new WWW(urlAward);
            yield return wwwAward;
            award = int.Parse(wwwAward.text.Trim());
            AwardPrefab();
            print("quest " + quest);
            print("award " + award);
            awardDay = award;
        }
        else
        {
            internet = false;
            button.SetActive(false);
        }
    }

    /// <summary>
    /// Fetches hour, minute and second as three requests in order, then repeats while the panel is
    /// open, so each cycle takes at least 0.6 s plus three round trips. A failed reply reads as 0
    /// and the loop goes on.
    /// </summary>
    IEnumerator timeActionsUp()
    {
        yield return new WaitForSeconds(0.6f);

        WWW wwwHour = new WWW(urlHour);
        yield return (wwwHour);
        int.TryParse(wwwHour.text.Trim(), out hour);
        
        WWW wwwMin = new WWW(urlMin);
        yield return (wwwMin);
        int.TryParse(wwwMin.text.Trim(), out min);

        WWW wwwSec = new WWW(urlSec);
        yield return (wwwSec);
        int.TryParse(wwwSec.text.Trim(), out sec);

        // The values are shown without padding, so 9, 5 and 3 display as 9:5:3.
        time.text = hour + ":" + min + ":" + sec.ToString();

        if(panelEveryDay.activeSelf)
        {
            StartCoroutine(timeActionsUp());
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OpenPanel()
    {
        // The coroutine waits at least 0.6 s before it first checks the panel, so activating the
        // panel right after starting the coroutine still keeps the loop going.
        StartCoroutine(timeActionsUp());
        panelEveryDay.SetActive(true);
    }

    public void Back()
    {
        // The running loop stops after its current cycle once it sees the panel inactive.
        panelEveryDay.SetActive(false);
    }

    void AwardPrefab()
    {
        GameObject aw = Instantiate(Resources.Load("UI/AwardUi/Awaard_" + award, typeof(GameObject))) as GameObject;
        aw.GetComponent<AwardLang>().parent = awardPanel;
    }
}
