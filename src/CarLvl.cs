using UnityEngine;

/// <summary>
/// The installed parts of the car (1 = fitted) and its nine ratings, which CarRpLvl adds up: the
/// stock car is worth carRp and each fitted stage stageRp more.
/// </summary>
public class CarLvl : MonoBehaviour {

	public int engine;
	public int tunEngine_1, tunEngine_2, tunEngine_3, tunEngine_4, tunEngine_5, tunEngine_6, tunEngine_7, tunEngine_8, tunEngine_9, tunEngine_10;
	public int turbo_1, turbo_2, turbo_3, turbo_4, turbo_5, turbo_6, turbo_7;
	public int n2o_1, n2o_2, n2o_3, n2o_4, n2o_5, n2o_6, n2o_7;
	public int suspension_1, suspension_2, suspension_3, suspension_4;
	public int tires;
	public int mass_1, mass_2, mass_3, mass_4, mass_5, mass_6;
	public int gear_1, gear_2, gear_3, gear_4, gear_5, gear_6;
	public int cooling_1, cooling_2, cooling_3, cooling_4, cooling_5, cooling_6, cooling_7;
	// the car's stock suspension, taken by SaveParametrs.Suspension
	public float damping = 1;
	public float spring = 1;

	public int engineRP, tunEngineRp, turboRp, nitroRp, tiresRp, massRp, suspensionRp, gearRp, coolingRp;

	public int carRp = 2000;
	public int stageRp = 200;

	// SaveParametrs has set the levels when it spawned the car.
	void Start () {
		Rating ();
	}

	public void Nitro_1 () {
		n2o_1 = 1;
		Rating ();
	}

	public void Nitro_2 () {
		n2o_2 = 1;
		Rating ();
	}

	public void Nitro_3 () {
		n2o_3 = 1;
		Rating ();
	}

	public void Nitro_4 () {
		n2o_4 = 1;
		Rating ();
	}

	public void Nitro_5 () {
		n2o_5 = 1;
		Rating ();
	}

	public void Nitro_6 () {
		n2o_6 = 1;
		Rating ();
	}

	public void Nitro_7 () {
		n2o_7 = 1;
		Rating ();
	}

	public void Cool_1 () {
		cooling_1 = 1;
		Rating ();
	}

	public void Cool_2 () {
		cooling_2 = 1;
		Rating ();
	}

	public void Cool_3 () {
		cooling_3 = 1;
		Rating ();
	}

	public void Cool_4 () {
		cooling_4 = 1;
		Rating ();
	}

	public void Cool_5 () {
		cooling_5 = 1;
		Rating ();
	}

	public void Cool_6 () {
		cooling_6 = 1;
		Rating ();
	}

	public void Cool_7 () {
		cooling_7 = 1;
		Rating ();
	}

	// Stores the car's rating where CarRpLvl reads it to unlock the next cars.
	public void SaveLvl () {
		ZPlayerPrefs.SetInt ("WoodCar_" + GetComponentInChildren<SaveParametrs> ().currentCar, engineRP + tunEngineRp + turboRp
			+ nitroRp + tiresRp + massRp + suspensionRp + gearRp + coolingRp);
	}

	void Rating () {
		engineRP = carRp + engine * stageRp;
		tunEngineRp = Stages (tunEngine_1, tunEngine_2, tunEngine_3, tunEngine_4, tunEngine_5, tunEngine_6, tunEngine_7, tunEngine_8, tunEngine_9, tunEngine_10);
		turboRp = Stages (turbo_1, turbo_2, turbo_3, turbo_4, turbo_5, turbo_6, turbo_7);
		nitroRp = Stages (n2o_1, n2o_2, n2o_3, n2o_4, n2o_5, n2o_6, n2o_7);
		tiresRp = tires * stageRp;
		massRp = Stages (mass_1, mass_2, mass_3, mass_4, mass_5, mass_6);
		suspensionRp = Stages (suspension_1, suspension_2, suspension_3, suspension_4);
		gearRp = Stages (gear_1, gear_2, gear_3, gear_4, gear_5, gear_6);
		coolingRp = Stages (cooling_1, cooling_2, cooling_3, cooling_4, cooling_5, cooling_6, cooling_7);
	}

	int Stages (params int[] stages) {
		int fitted = 0;
		foreach (int stage in stages) {
			if (stage == 1) {
				fitted++;
			}
		}
		return fitted * stageRp;
	}
}
