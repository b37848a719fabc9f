// The main scene, built in code as Unity would load it, and the typed commands that drive it.
using System;
using System.Globalization;
using System.Linq;
using PixelCrushers.DialogueSystem;
using TapTap.Login;
using TapTap.Moment;
using UnityEngine;
using UnityEngine.UI;
using ZalviRix;

/// <summary>
/// Holds the panel that Load builds so that Show and Run can read and drive it.
/// </summary>
public static class MainScene
{
	const float FrameTime = 0.25f;
	/// <summary>
	/// Load sets this; Show and Run both use it, so neither works before Load has run.
	/// </summary>
	static Transform mePanel;

	static GameObject Child(string name, Transform parent)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		return go;
	}

	public static void Load()
	{
		Engine.LoadScene();
		new GameObject("Main Camera").AddComponent<Camera>();
		DialogueManager.DisplaySettings.defaultCanvas = new GameObject("Dialogue Manager").AddComponent<Canvas>();
		var managers = new GameObject("Managers");
		// EventManager is added first because its Awake sets the instance that TriggerManager's
		// Awake, below, registers with.
		managers.AddComponent<EventManager>();
		managers.AddComponent<GameManager>();
		managers.AddComponent<DataManager>();
		managers.AddComponent<SaveManager>();
		managers.AddComponent<OfflineManager>();
		// AddComponent has already run TriggerManager's Awake, so the canvas is set after that
		// Awake but before the first frame's Start.
		managers.AddComponent<TriggerManager>().dialogueCanves = new GameObject("Dialogue Canvas").AddComponent<Canvas>();
		new GameObject("Map").AddComponent<MapManager>();
		var audio = new GameObject("Audio");
		// The AudioSource must exist before AudioManager is added, because AudioManager's Awake
		// fetches it as music.
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioManager>();
		var tapTap = new GameObject("TapTap");
		tapTap.AddComponent<ZalviRix.TapTap>();
		tapTap.AddComponent<TapMomentManager>();

		var view = new GameObject("MainView");
		mePanel = Child("MePanel", Child("Panel", view.transform).transform).transform;
		foreach (var name in new[] { "Coin", "Oppo", "Cash", "Target" })
			Child(name, mePanel).AddComponent<Text>();
		Child("RedPoint", mePanel);
		var login = Child("Login", mePanel).transform;
		Child("TapTap", login).AddComponent<Button>();
		Child("Tourist", login).AddComponent<Button>();
		// MePanel is added only after all its children exist, because its Awake finds each child
		// by name and throws if one is missing.
		mePanel.gameObject.AddComponent<MePanel>();
		view.AddComponent<MainView>();
	}

	/// <summary>
	/// A child with Text shows its text. Any other child, or a Text whose text is still null, shows
	/// shown or hidden from activeSelf.
	/// </summary>
	public static string Show() =>
		string.Join(" ", mePanel.Cast<Transform>().Select(t => t.name + "=" + (t.GetComponent<Text>()?.text ?? (t.gameObject.activeSelf ? "shown" : "hidden"))))
		+ $" Music={(AudioManager.Instance.music.isPlaying ? "playing" : "paused")} Orientation={Screen.orientation}";

	public static bool Run(string line)
	{
		// The first word is the command, and the rest, which may be empty, is its argument.
		var words = line.Trim().Split(' ', 2);
		var arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "tick":
				// For example, "tick 0.6" runs frames of 0.25, 0.25 and about 0.1 seconds. A
				// missing or non-numeric argument makes float.Parse throw.
				for (var left = float.Parse(arg, CultureInfo.InvariantCulture); left > 0; left -= FrameTime)
					Engine.Frame(Math.Min(FrameTime, left));
				break;
			case "pause":
			case "resume":
				Engine.Send("OnApplicationPause", words[0] == "pause");
				break;
			case "sequence":
				DialogueManager.PlaySequence(arg);
				// One zero-length frame runs Start and Update on the sequencer commands that the
				// sequence has just added.
				Engine.Frame(0);
				break;
			case "account":
				TapLogin.account = arg;
				break;
			case "click":
				// The argument is a slash-separated path under the panel, such as Login/TapTap.
				mePanel.Find(arg).GetComponent<Button>().onClick.Invoke();
				break;
			case "unread":
				TapMoment.unread = int.Parse(arg);
				break;
			case "moment":
				if (arg == "open") TapMoment.Open(); else TapMoment.Close();
				break;
			case "quit":
				// Only quit returns false; an unknown command is reported and the loop goes on.
				return false;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		return true;
	}
}
