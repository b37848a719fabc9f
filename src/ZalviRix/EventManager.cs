/*
 * Passes each posted event to the listeners registered for its type. A post iterates a copy of the
 * list, so a listener added during a post is first called on the next post. A type with no
 * listeners is ignored, and a listener added twice is called twice.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZalviRix
{
	public class EventManager : MonoBehaviour
	{
		public static EventManager Instance { get; private set; }

		private readonly Dictionary<EVENT_TYPE, List<IListener>> listeners = new Dictionary<EVENT_TYPE, List<IListener>>();

		void Awake()
		{
			Instance = this;
		}

		public void AddListener(EVENT_TYPE eventType, IListener listener)
		{
			if (!listeners.TryGetValue(eventType, out var list))
				listeners[eventType] = list = new List<IListener>();
			list.Add(listener);
		}

		public void PostNotification(EVENT_TYPE eventType, Component sender, Object param = null)
		{
			if (listeners.TryGetValue(eventType, out var list))
				foreach (var listener in list.ToArray())
					listener.OnEvent(eventType, sender, param);
		}
	}
}
