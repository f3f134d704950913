// Stand-in for the Partytrack ad-tracking plugin. The tracking service isn't reachable: nothing is sent or recorded.
public static class Partytrack
{
	public static void start(int appId, string appKey) { }
	public static void sendEvent(int eventId) { }
	public static void sendPayment(string itemName, int itemNum, string currency, double price) { }
}
