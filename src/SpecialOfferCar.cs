/*
 * Fills a special-offer popup's four labels from localization and routes its buttons to purchase
 * calls on Purhaser or closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialOfferCar : MonoBehaviour
{
	public Text[] lang;
	public static SpecialOfferCar instance;
	public string goldCar;
     void Awake()
    {
        // The static instance points to the most recently awakened popup, letting other code reach
        // it.
        instance = this;
        
    }
    void Start()
    {
        lang[0].text = LocalizationManager.instance.GetWord("SpecialOffer");
        // goldCar is a localization key set per popup, so one script can serve several offers.
        lang[1].text = LocalizationManager.instance.GetWord(goldCar);
        lang[2].text = LocalizationManager.instance.GetWord("Yes");
        lang[3].text = LocalizationManager.instance.GetWord("No");
    }
    public void Ok()
    {
        SoundGarage.PlayButtonClick();
        Purhaser.instance.BuyGoldCar_1();
    }
    public void Ok_2()
    {
        SoundGarage.PlayButtonClick();
        Purhaser.instance.BuyGoldCar_2();
    }
    public void Ok_3()
    {
        SoundGarage.PlayButtonClick();
        Purhaser.instance.BuyKit();
    }
    public void Close()
    {
        SoundGarage.PlayButtonClick();
        Destroy(gameObject);
    }
    public void CloseToBuy()
    {
        // Close runs 0.5 seconds later, so the gold animation starts while the popup is still
        // shown; Close also plays the click.
        Invoke("Close", 0.5f);
        GoldAnimPlus.instance.Animss();
    }
}
