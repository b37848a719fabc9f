// Stand-in for the open-source anti-addiction SDK: keeps the signed-in user and whether its play timer runs.
namespace AntiAddiction.OpenSource
{
	public static class AntiAddiction
	{
		public static string userId { get; private set; }
		public static bool timerRunning { get; private set; }

		public static void login(string id)
		{
			userId = id;
			timerRunning = true;
		}

		public static void onStop() => timerRunning = false;
		public static void onResume() => timerRunning = true;
	}
}
