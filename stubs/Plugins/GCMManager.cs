// Stand-in for GCMManager, the Android GCM push / local-notification plugin wrapper: this device's GCM registration
// id, and local notifications scheduled by id (none is shown on the host).
using System.Collections.Generic;

public class GCMManager
{
	public class LocalNotification
	{
		public string Title;
		public string Message;
		public int Seconds;
	}

	static GCMManager s_Instance;

	public readonly string RegistrationID = "gcm." + System.Guid.NewGuid().ToString("N");
	public readonly Dictionary<int, LocalNotification> ScheduledPushes = new Dictionary<int, LocalNotification>();

	public static GCMManager GetInstance()
	{
		if (s_Instance == null) s_Instance = new GCMManager();
		return s_Instance;
	}

	// The Android version is asked for; nothing in the game reads the answer.
	public void RequestAndroidVersion() { }

	// Schedules a notification in `seconds`, replacing the one with the same id.
	public void LocalPush(string title, string message, int seconds, int id)
	{
		ScheduledPushes[id] = new LocalNotification { Title = title, Message = message, Seconds = seconds };
	}
}
