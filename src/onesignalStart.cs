using UnityEngine;
using OneSignalPush;

public class onesignalStart : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		// Marks ball 1 as owned on first launch so Stats counts at least one ball.
		if ((PlayerPrefs.GetInt("Bola1")) == 0)
		{
			PlayerPrefs.SetInt("Bola1", 1);
		}
		OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
		  .HandleNotificationOpened(HandleNotificationOpened)
		  .EndInit();

		// Notifications received in the foreground are shown as system notifications.
		OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

	}

	// Called when a notification is opened.
	static void HandleNotificationOpened(OSNotificationOpenedResult result)
	{

	}
}
