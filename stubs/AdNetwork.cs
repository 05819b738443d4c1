// A plain stand-in for the Chartboost ad network: no advert, a log line and a count.
public static class AdNetwork
{
	public static int requests;

	public static void showChartboost(string location)
	{
		requests++;
		UnityEngine.Debug.Log("advert request: " + location);
	}
}
