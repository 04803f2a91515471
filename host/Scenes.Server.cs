// The jobs that talk to the game servers in the garage: the x2 bonus expiry (DateServer), the daily quest
// button, countdown and award (ServerDataQuest) and the timed sale on the gold/money market (TimerAction).
using UnityEngine;

public static partial class Scenes
{
    static partial void ServerJobs()
    {
        Make("DateServer", null, typeof(DateServer));
        Transform canvas = Obj("Canvas").transform;

        // time, button and awardPanel are left to the placeholders; the panel starts closed.
        ServerDataQuest quest = Make("EveryDayQuest", canvas, typeof(ServerDataQuest)).GetComponent<ServerDataQuest>();
        quest.panelEveryDay = Hidden("panelEveryDay", quest.transform);

        // The sale marks on the market: one regular-price mark, one sale mark; the price texts are placeholders.
        TimerAction sale = Make("TimerAction", canvas, typeof(TimerAction)).GetComponent<TimerAction>();
        sale.market = Obj("MarketGoldAndMoney");
        sale.market.SetActive(false);
        sale.panelSpecialOffer = Hidden("panelSpecialOffer", sale.transform);
        sale.noAction = new[] { Make("noAction", sale.market.transform) };
        sale.action = new[] { Hidden("action", sale.market.transform) };
    }
}
