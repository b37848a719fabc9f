// Stand-in for the Pixel Crushers Dialogue System: there is no dialogue database, so StartConversation
// records the title; PlaySequence runs each Name(a, b) of a sequence as the project's SequencerCommandName.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
	public class DisplaySettings
	{
		public Canvas defaultCanvas;
	}

	public static class DialogueManager
	{
		public static DisplaySettings DisplaySettings = new DisplaySettings();
		public static string lastConversationStarted { get; private set; }

		public static void StartConversation(string title)
		{
			lastConversationStarted = title;
			Debug.Log("Conversation started: " + title);
		}

		public static void PlaySequence(string sequence)
		{
			foreach (Match command in Regex.Matches(sequence, @"(\w+)\(([^)]*)\)"))
			{
				var type = Engine.Types.FirstOrDefault(t => t.Name == "SequencerCommand" + command.Groups[1].Value);
				if (type == null)
					Debug.LogError("No sequencer command " + command.Groups[1].Value);
				else
					((SequencerCommands.SequencerCommand)new GameObject("Sequencer").AddComponent(type)).parameters = command.Groups[2].Value.Split(',');
			}
		}
	}
}

namespace PixelCrushers.DialogueSystem.SequencerCommands
{
	public class SequencerCommand : MonoBehaviour
	{
		internal string[] parameters;

		public int GetParameterAsInt(int i) => i < parameters.Length && int.TryParse(parameters[i], out var value) ? value : 0;
		public void Stop() => Destroy(this);
	}
}
