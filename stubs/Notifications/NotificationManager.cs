// Stand-in for the device's local notifications: a scheduled notification is printed, not shown.
using System;
using UnityEngine;

namespace Notifications
{
    public static class NotificationManager
    {
        public static void Send(TimeSpan delay, string message)
        {
            EngineHost.Effect("notification in " + (int)delay.TotalMinutes + " min: " + message);
        }
    }
}
