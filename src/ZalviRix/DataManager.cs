/*
 * Loads buildings and random things from StreamingAssets/GameData.json on Awake and keeps them,
 * together with the endings reached, for other managers to read and save. TriggerEnding appends
 * the name, even one already in the list, and then posts TRIGGER_ENDING with it, so EventManager
 * must already exist.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ZalviRix
{
	public class DataManager : MonoBehaviour
	{
		[System.Serializable]
		private class GameData
		{
			public List<BuildingData> buildings;
			public gp.RandomThingSO[] randomThings;
		}

		public static DataManager Instance { get; private set; }

		public List<BuildingData> buildings;
		public gp.RandomThingSO[] randomThings;
		public List<string> endings = new List<string>();

		void Awake()
		{
			Instance = this;
			GameData data = JsonUtility.FromJson<GameData>(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "GameData.json")));
			buildings = data.buildings;
			randomThings = data.randomThings;
		}

		public BuildingData FindTargetBuildingFromKey(BuildingNameType key)
		{
			return buildings.Find(building => building.key == key);
		}

		public void TriggerEnding(string name)
		{
			endings.Add(name);
			EventManager.Instance.PostNotification(EVENT_TYPE.TRIGGER_ENDING, this, new PassString(name));
		}
	}
}
