// Stand-in for the OneSignal push SDK (OneSignalPush): a push service, not rebuilt. It keeps what
// the game gives it and sends nothing.
namespace OneSignalPush
{
    public class OSNotificationOpenedResult { }

    public static class OneSignal
    {
        public enum OSInFocusDisplayOption { None, InAppAlert, Notification }
        public delegate void NotificationOpened(OSNotificationOpenedResult result);

        public static OSInFocusDisplayOption inFocusDisplayType;
        public static string appId;
        public static NotificationOpened notificationOpened;
        public static bool initialized;

        public static Builder StartInit(string appId)
        {
            OneSignal.appId = appId;
            return new Builder();
        }

        public class Builder
        {
            public Builder HandleNotificationOpened(NotificationOpened handler)
            {
                notificationOpened = handler;
                return this;
            }

            public void EndInit() => initialized = true;
        }
    }
}
