/*
 * Plays the example scene through MainScene's Load, Show and Run and checks the panel,
 * PlayerPrefs, the save files and the SDK stubs' state. Each test gets a fresh temporary folder as
 * PERSISTENT_DATA_PATH, so PlayerPrefs and saves start empty, and it resets the sign-in account
 * and the unread count. Parallel running is turned off because the tests share static state such
 * as Console output, the environment and the managers' instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PixelCrushers.DialogueSystem;
using TapTap.Login;
using TapTap.Moment;
using UnityEngine;
using Xunit;
using ZalviRix;
using AntiAddictionSDK = AntiAddiction.OpenSource.AntiAddiction;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's main scene in a fresh save folder.
public class GameTests
{
	readonly string dir = Directory.CreateTempSubdirectory().FullName;
	readonly StringWriter log = new StringWriter();

	public GameTests()
	{
		// Application.persistentDataPath reads this variable on every access, so every save in
		// this test lands in dir.
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dir);
		TapLogin.account = null;
		TapMoment.unread = 0;
		Console.SetOut(log);
	}

	/// <summary>
	/// beforeFirstFrame runs after every Awake in Load but before any Start, so it can change data
	/// that Start reads.
	/// </summary>
	static string Start(Action beforeFirstFrame = null)
	{
		MainScene.Load();
		beforeFirstFrame?.Invoke();
		Engine.Frame(0);
		return MainScene.Show();
	}

	static string Run(params string[] lines)
	{
		foreach (var line in lines) MainScene.Run(line);
		return MainScene.Show();
	}

	[Fact]
	public void StartShowsTheGameStartsTargetDialogueAndGuideAndStampsTheTime()
	{
		// These are written before Load so that GameManager's Awake reads them.
		PlayerPrefs.SetInt("Coin", 7);
		PlayerPrefs.SetInt("Oppo", 3);
		PlayerPrefs.SetInt("Cash", 2);
		Assert.StartsWith("Coin=7 Oppo=3 Cash=2 Target=None RedPoint=hidden", Start());
		Assert.Same(Camera.main, DialogueManager.DisplaySettings.defaultCanvas.worldCamera);
		Assert.Same(Camera.main, TriggerManager.Instance.dialogueCanves.worldCamera);
		Assert.Equal("ZIZHAI EX SISTER CHICKEN_STORE", string.Join(" ", MapManager.Instance.transform.Cast<Transform>().Select(t => t.name)));
		Assert.False(MapManager.Instance.transform.Find("CHICKEN_STORE").gameObject.activeSelf);
		Assert.Equal("gameTarget_phrase", DialogueManager.lastConversationStarted);
		Assert.Equal(0, GameManager.Instance.guideId);
		Assert.NotEqual("", PlayerPrefs.GetString("lastOffline"));
	}

	[Fact]
	public void OfflineGainNeedsAStampAndPaysTheUnlockedGainPerSecond()
	{
		Assert.StartsWith("Coin=0 ", Start());
		PlayerPrefs.SetString("lastOffline", DateTime.Now.AddSeconds(-100).ToBinary().ToString());
		// 200 means the unlocked gains sum to 2 per second: about 100 seconds times 2, with the
		// fraction dropped.
		Assert.StartsWith("Coin=200 ", Start());
	}

	[Fact]
	public void GuideWaitsWhileSisterIsLocked()
	{
		// SISTER is set to Wait_Unlocked before the first frame, and the guide then stays at -1.
		Start(() => DataManager.Instance.FindTargetBuildingFromKey(BuildingNameType.SISTER).buildingState = BuildingState.Wait_Unlocked);
		Assert.Equal(-1, GameManager.Instance.guideId);
	}

	[Fact]
	public void PendingEndingIsTriggeredAndKeptByTheAchievementSave()
	{
		Start(() => GameManager.Instance.endingAchPair = new KeyValuePair<bool, string>(true, "ending_love"));
		Assert.Contains("Conversation started: ending_love", log.ToString());
		Run("pause");
		// Pausing writes the achievement file, which holds only the endings list.
		Assert.Equal("{\"endings\":[\"ending_love\"]}", File.ReadAllText(Path.Combine(dir, "Achievement.es3")));
	}

	[Fact]
	public void FramesRewriteTheStampAfterTenSecondsAndSaveAfterSixty()
	{
		Start();
		PlayerPrefs.SetString("lastOffline", "old");
		GameManager.Instance.Coins = 5;
		// After exactly 10 seconds the stamp is still the old one.
		Run("tick 10");
		Assert.Equal("old", PlayerPrefs.GetString("lastOffline"));
		// These two ticks bring the total to exactly 60 seconds: the stamp is rewritten, but the
		// coins set through the property are not yet saved; one more step past 60 seconds saves
		// them.
		Run("tick 0.25", "tick 49.75");
		Assert.NotEqual("old", PlayerPrefs.GetString("lastOffline"));
		Assert.Equal("", PlayerPrefs.GetString("Coin"));
		Run("tick 0.25");
		Assert.Equal("5", PlayerPrefs.GetString("Coin"));
	}

	[Fact]
	public void PauseSavesAndStopsTheTimerResumeRestartsIt()
	{
		Start();
		Run("pause");
		Assert.False(AntiAddictionSDK.timerRunning);
		// The ES3 type writes only key and currentRTType, with the enum written as its number.
		Assert.Contains("\"randomThings\":[{\"key\":\"lost_cat\",\"currentRTType\":1},{\"key\":\"street_fair\",\"currentRTType\":0}]",
			File.ReadAllText(Path.Combine(dir, "Game.es3")));
		Assert.True(File.Exists(Path.Combine(dir, "Achievement.es3")));
		Run("resume");
		Assert.True(AntiAddictionSDK.timerRunning);
	}

	[Fact]
	public void SequenceConvertsChancePointsToCash()
	{
		PlayerPrefs.SetInt("Oppo", 10);
		Start();
		// 10 − 5 leaves 5 Oppo, and 0 + 20 gives 20 cash.
		Assert.StartsWith("Coin=0 Oppo=5 Cash=20 ", Run("sequence ConvertOppoToCash(5, 20)"));
	}

	[Fact]
	public void SequenceWithTooFewChancePointsChangesNothing()
	{
		PlayerPrefs.SetInt("Oppo", 4);
		Start();
		// 4 is below the 5 the sequence asks for, so nothing changes and a message is logged.
		Assert.StartsWith("Coin=0 Oppo=4 Cash=0 ", Run("sequence ConvertOppoToCash(5, 20)"));
		Assert.Contains("机会点不足", log.ToString());
	}

	[Fact]
	public void UnreadNoticesShowTheRedPointAndTheMomentPageSetsMusicAndOrientation()
	{
		Start();
		// Three unread notices still show no red point after 60 seconds; one more second shows it.
		Assert.Contains("RedPoint=hidden", Run("unread 3", "tick 60"));
		Assert.Contains("RedPoint=shown", Run("tick 1"));
		Assert.EndsWith("Music=paused Orientation=Portrait", Run("moment open"));
		Assert.EndsWith("Music=playing Orientation=Portrait", Run("moment close"));
	}

	[Fact]
	public void NoUnreadNoticesShowNoRedPoint()
	{
		Start();
		Assert.Contains("RedPoint=hidden", Run("tick 61"));
	}

	[Fact]
	public void SdkStartsOnceAndAKeptSessionIsRestored()
	{
		Assert.Contains("Login=shown", Start());
		Assert.Equal("YOUR_CLIENT_ID", TapTap.Bootstrap.TapBootstrap.config.clientID);
		Run("account ab/cd/ef", "click Login/TapTap");
		// Deleting PlayerPrefs removes the stored UserId, and the next Start restores it from the
		// session file kept in the same folder.
		File.Delete(Path.Combine(dir, "PlayerPrefs.json"));
		Assert.Contains("Login=hidden", Start());
		// The stored id is the chosen account with its slashes removed.
		Assert.Equal("abcdef", PlayerPrefs.GetString("UserId"));
	}

	[Fact]
	public void GuestSignInHidesTheButtonsAndStoresNoUserId()
	{
		Start();
		Assert.Contains("Login=hidden", Run("click Login/Tourist"));
		Assert.Equal("", PlayerPrefs.GetString("UserId"));
	}

	[Fact]
	public void TapTapSignInSetsTheUserEverywhere()
	{
		Start();
		Assert.Contains("Login=hidden", Run("account ab/cd/ef", "click Login/TapTap"));
		Assert.Equal("abcdef", PlayerPrefs.GetString("UserId"));
		// TapDB receives the account as entered, while PlayerPrefs and the anti-addiction SDK
		// receive it without slashes.
		Assert.Equal("ab/cd/ef", TapTap.TapDB.TapDB.userId);
		Assert.Equal("abcdef", AntiAddictionSDK.userId);
	}

	[Fact]
	public void CancelledTapTapSignInKeepsTheButtons()
	{
		Start();
		// No account was chosen, so the stub's TapTap sign-in fails with code -1 and the buttons
		// stay visible.
		Assert.Contains("Login=shown", Run("click Login/TapTap"));
		Assert.Contains("encounter exception:-1 message:login cancelled", log.ToString());
	}
}
