/*
 * A single shared instance that hands a user id to the anti-addiction SDK's login.
 */
namespace ZalviRix
{
	public class AntiAddictionManager
	{
		public static AntiAddictionManager Instance { get; } = new AntiAddictionManager();

		public void CheckRealName(string userId)
		{
			AntiAddiction.OpenSource.AntiAddiction.login(userId);
		}
	}
}
