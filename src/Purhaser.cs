using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The in-app purchases of the offer panels, through the billing service. An offer is credited only when
/// billing answers paid; then BuyOk and the offer panel show it.
/// </summary>
public class Purhaser : MonoBehaviour, IStoreListener {

	public static Purhaser instance;
	public string goldCar_1 = "gold_car_1";
	public string goldCar_2 = "gold_car_2";
	public string kit = "kit";
	// What the kit holds.
	public int kitMoney = 100000;
	public int kitGold = 200;
	private IStoreController controller;

	void Awake () {
		instance = this;
	}

	void Start () {
		ZPlayerPrefs.Initialize ("PREFS_PASSWORD", "PREFS_SALT");
		UnityPurchasing.Initialize (this, ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ())
			.AddProduct (goldCar_1, ProductType.NonConsumable)
			.AddProduct (goldCar_2, ProductType.NonConsumable)
			.AddProduct (kit, ProductType.Consumable));
	}

	public void BuyGoldCar_1 () {
		controller.InitiatePurchase (goldCar_1);
	}

	public void BuyGoldCar_2 () {
		controller.InitiatePurchase (goldCar_2);
	}

	public void BuyKit () {
		controller.InitiatePurchase (kit);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		this.controller = controller;
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e) {
		string id = e.purchasedProduct.definition.id;
		if (id == kit) {
			ZPlayerPrefs.SetInt ("Money", ZPlayerPrefs.GetInt ("Money") + kitMoney);
			ZPlayerPrefs.SetInt ("Gold", ZPlayerPrefs.GetInt ("Gold") + kitGold);
			BuyOk.instance.PlayCalculateKit (kitMoney, kitGold);
		}
		// A bought gold car is kept as owned.
		if (id == goldCar_1)
			ZPlayerPrefs.SetInt ("GoldCar_1", 1);
		if (id == goldCar_2)
			ZPlayerPrefs.SetInt ("GoldCar_2", 1);
		SpecialOfferCar.instance.CloseToBuy ();
		return PurchaseProcessingResult.Complete;
	}

	// Unpaid: nothing is credited and the offer stays open.
	public void OnPurchaseFailed (Product i, PurchaseFailureReason p) {
	}
}
