/*
 * Special-offer popup that fills three localized labels on start and, on either button, plays a
 * click and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class SalePanel : MonoBehaviour
{
	public Text[] lang;

	private void Start()
	{
		lang[0].text = LocalizationManager.instance.GetWord("SpecialOffer");
		lang[1].text = LocalizationManager.instance.GetWord("nowSpecOffer");
		lang[2].text = LocalizationManager.instance.GetWord("No");
	}

	public void Ok()
	{
		SoundGarage.PlayButtonClick();
		// Ok also opens the gold and money market first.
		ButtonMenu.instance.OpenMarketGoldAndMoney();
		Object.Destroy(base.gameObject);
	}

	public void Close()
	{
		SoundGarage.PlayButtonClick();
		Object.Destroy(base.gameObject);
	}
}
