using System;
using UnityEngine;
using Notifications;

/// <summary>
/// Schedules the device notification that the repair bars are full again, for the slot lowest on
/// bars (one bar each 10 minutes).
/// </summary>
public class PushNitification {

	public static void NotificationQuitRepair () {
		int lowest = 10;
		for (int slot = 1; slot <= 5; slot++) {
			if (PlayerPrefs.GetInt ("KeyBar_slot_" + slot) < lowest) {
				lowest = PlayerPrefs.GetInt ("KeyBar_slot_" + slot);
			}
		}
		NotificationManager.Send (TimeSpan.FromMinutes ((10 - lowest) * 10), LocalizationManager.instance.GetWord ("RepairReady"));
	}
}
