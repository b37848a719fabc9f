/*
 * Starts the conversation named by the PassString posted with SHOW_RANDOM_THING_DIALOGUE or
 * TRIGGER_ENDING. Awake registers for both events, so EventManager must wake first. Posting either
 * event without a PassString throws.
 */
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace ZalviRix
{
	public class TriggerManager : MonoBehaviour, IListener
	{
		public static TriggerManager Instance { get; private set; }

		public Canvas dialogueCanves;

		void Awake()
		{
			Instance = this;
			EventManager.Instance.AddListener(EVENT_TYPE.SHOW_RANDOM_THING_DIALOGUE, this);
			EventManager.Instance.AddListener(EVENT_TYPE.TRIGGER_ENDING, this);
		}

		public void OnEvent(EVENT_TYPE eventType, Component sender, Object param = null)
		{
			DialogueManager.StartConversation(((PassString)param).value);
		}
	}
}
