/*
 * Runs a timed shop sale. On start it asks a server whether the game is online, then fetches shop
 * JSON holding a sale flag and ten bonus amounts; if online, it opens the sale a second later.
 * While the sale is on, a coroutine reads the days, hours, minutes and seconds left from four
 * endpoints and shows them in a Text, repeating while the market object is active. Update watches
 * the day count and, once it goes negative, ends the sale and brings back the regular shop
 * objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
public class TimerAction : MonoBehaviour {

    /// <summary>
    /// day starts at 0, so the day &gt;= 0 check in ActionPrice passes before any countdown is
    /// fetched; only a negative day read from the server ends the sale.
    /// </summary>
    private int sec, min, hour, day;
    public Text time;
    private bool minTrue, hourTrue;
    public bool isAction;
    public GameObject panelSpecialOffer,market;
    private string urlMin = "http://game-server.example/api/timerMin.php"; //URL timer azs DataBase
    private string urlSec = "http://game-server.example/api/timerSec.php"; //URL timer azs DataBase
    private string urlDay = "http://game-server.example/api/timerDay.php"; //URL timer azs DataBase
    private string urlHour = "http://game-server.example/api/timerHour.php"; //URL timer azs DataBase
    private string jsonUrl= "http://game-server.example/api/BTL.php";
    private string internetActive = "http://game-server.example/api/inet.php";
    public int gold_1, gold_2, gold_3, gold_4, gold_5;
    public GameObject[] noAction,action;
    public Text[] goldPrice;
    public int money_1, money_2, money_3, money_4, money_5;
    public Text[] moneyPrice;
    public static TimerAction instance;
    public bool conected;
    JsonData shopData;
    private bool internet,actionShop;
    void Awake()
    {
        // Each Awake overwrites this static, so with several components the last one awakened is
        // the one reachable here.
        instance = this;       
    }
    IEnumerator Start () {
        WWW activeWWW = new WWW(internetActive);
        yield return activeWWW;
        // Only the exact reply "inetTrue" counts as online; any other body, including the empty
        // text of a failed request, leaves internet false.
        if (activeWWW.text == "inetTrue")
        {
            internet = true;
        }
        else
        {
            internet = false;
        }
        // The shop JSON is always requested but parsed only when online.
        WWW wwwJson = new WWW(jsonUrl);
        yield return wwwJson;
        if (internet) {
            processjson(wwwJson.text);
            // The one-second Invoke runs after processjson has set actionShop and the bonus fields
            // that ActionPrice and Price read.
            Invoke("ActionPrice", 1f);
            print("conected");
            conected = true;
        }
        else
        {
            print("not conected");
            conected = false;
        }
    }
    void ActionPrice() {
        if (day >= 0)
        {
            if (actionShop)
            {
                // The flag lets the offer canvas spawn only once per sale; it returns to 0 when
                // the sale is off or day goes negative, so the next sale spawns it again.
                if (PlayerPrefs.GetInt("ActionSalePanel") == 0)
                {

                    Vector3 position = new Vector3(394.5f, 222f, 0);
                    Quaternion rotation = Quaternion.identity;
                    GameObject mob = Instantiate((GameObject)Resources.Load("UI/Garage/" + "CanvasSpecialOffer", typeof(GameObject)), position, rotation) as GameObject;
                    PlayerPrefs.SetInt("ActionSalePanel", 1);
                }
                isAction = true;
                panelSpecialOffer.SetActive(true);
                Price();
                StartCoroutine(timeActionsUp());
            }
            else
            {
                PlayerPrefs.SetInt("ActionSalePanel", 0);
                panelSpecialOffer.SetActive(false);
                isAction = false;
            }
        }
       
    }
    void processjson(string jsonString)
    {
        shopData = JsonMapper.ToObject(jsonString);
       
        string conectedCheck = shopData["internetActive"].ToString();
        string actionShopCheck = shopData["action"].ToString();
        string gold_1Str = shopData["gold_1"].ToString();
        string gold_2Str = shopData["gold_2"].ToString();
        string gold_3Str = shopData["gold_3"].ToString();
        string gold_4Str = shopData["gold_4"].ToString();
        string gold_5Str = shopData["gold_5"].ToString();
        string money_1Str = shopData["money_1"].ToString();
        string money_2Str = shopData["money_2"].ToString();
        string money_3Str = shopData["money_3"].ToString();
        string money_4Str = shopData["money_4"].ToString();
        string money_5Str = shopData["money_5"].ToString();

        // Only the exact text "true" turns the sale on; any other value turns it off.
        if (actionShopCheck == "true")
        {
            actionShop = true;
        }
        else
        {
            actionShop = false;
        }

        // int.Parse throws on non-numeric text, which ends Start early: actionShop may already be
        // set, but ActionPrice is never invoked and conected stays false.
        gold_1 = int.Parse(gold_1Str);
        gold_2 = int.Parse(gold_2Str);
        gold_3 = int.Parse(gold_3Str);
        gold_4 = int.Parse(gold_4Str);
        gold_5 = int.Parse(gold_5Str);
        money_1 = int.Parse(money_1Str);
        money_2 = int.Parse(money_2Str);
        money_3 = int.Parse(money_3Str);
        money_4 = int.Parse(money_4Str);
        money_5 = int.Parse(money_5Str);
    }
    void Price()
    {
        // Regular items are hidden and sale items shown; goldPrice and moneyPrice each need at
        // least five entries.
        for (int i = 0; i < noAction.Length; i++) {
            noAction[i].SetActive(false);
        }
        for (int i = 0; i < action.Length; i++)
        {
            action[i].SetActive(true);
        }
        // Gold bonuses get "+ " with a space, money bonuses "+" without.
        goldPrice[0].text = "+ " + gold_1.ToString();
        goldPrice[1].text = "+ " + gold_2.ToString();
        goldPrice[2].text = "+ " + gold_3.ToString();
        goldPrice[3].text = "+ " + gold_4.ToString();
        goldPrice[4].text = "+ " + gold_5.ToString();

        moneyPrice[0].text = "+" + money_1.ToString();
        moneyPrice[1].text = "+" + money_2.ToString();
        moneyPrice[2].text = "+" + money_3.ToString();
        moneyPrice[3].text = "+" + money_4.ToString();
        moneyPrice[4].text = "+" + money_5.ToString();
    }
    IEnumerator timeActionsUp()
    {
        // The pause and four sequential requests mean each refresh takes 0.6 s plus four round
        // trips.
        yield return new WaitForSeconds(0.6f);
        WWW wwwDay = new WWW(urlDay);
        yield return wwwDay;
         day = int.Parse(wwwDay.text.Trim());
        WWW wwwHour = new WWW(urlHour);
        yield return wwwHour;
        hour = int.Parse(wwwHour.text.Trim());
        WWW wwwMin = new WWW(urlMin);
        yield return wwwMin;
        min = int.Parse(wwwMin.text.Trim());
        WWW wwwSec = new WWW(urlSec);
        yield return wwwSec;
         sec = int.Parse(wwwSec.text.Trim());
         
        // For day 2, hour 5, min 7, sec 9 this shows "2:5:7:9", with no zero padding.
        time.text = day + ":" + hour + ":" + min + ":" + sec.ToString();
        // Polling stops once market is inactive; UpdateTime starts it again.
        if(market.activeSelf)
        StartCoroutine(timeActionsUp());
    }
    public void UpdateTime()
    {
        StartCoroutine(timeActionsUp());
    }

    void Update () {
        // Runs every frame while day is negative, applying the same off state each time.
        if (day < 0)
        {
            PlayerPrefs.SetInt("ActionSalePanel", 0);
            isAction = false;
            panelSpecialOffer.SetActive(false);
            for (int i = 0; i < noAction.Length; i++)
            {
                noAction[i].SetActive(true);
            }

            for (int i = 0; i < action.Length; i++)
            {
                action[i].SetActive(false);
            }
        }
        if (isAction) {
            
        }
    }
}
