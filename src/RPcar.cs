using UnityEngine;

/// <summary>
/// Per part of the car: the reputation needed to unlock it, and the money prices of the nitro and
/// cooling stages.
/// </summary>
public class RPcar : MonoBehaviour {

	public int[] engineRp = { 500, 2500, 6000, 11000, 18000 };
	public int[] tunEngineRp = { 100, 300, 600, 1000, 1500, 2100, 2800, 3600, 4500, 5500 };
	public int[] gearRp = { 200, 700, 1500, 2600, 4000, 6000 };
	public int[] suspensionRp = { 300, 1200, 3000, 6000 };
	public int[] turboRp = { 400, 1000, 2000, 3400, 5200, 7500 };
	public int[] tiresRp = { 150, 500, 1200, 2300, 3800, 5800 };
	public int[] nitroRp = { 250, 800, 1700, 3000, 4800, 7000 };
	public int[] massRp = { 200, 650, 1400, 2500, 4000, 6000 };
	public int[] coolingRp = { 150, 600, 1400, 2600, 4200, 6500 };

	public int[] priceNitro = { 1500, 3000, 5000, 8000, 12000, 18000 };
	public int[] priceCooling = { 1000, 2200, 4000, 6500, 10000, 15000 };
}
