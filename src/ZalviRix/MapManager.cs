/*
 * Creates one child per building, named after its key and in list order, and hides each one that
 * is Not_Unlocked. A second call adds another set of children beside the first.
 */
using UnityEngine;

namespace ZalviRix
{
	public class MapManager : MonoBehaviour
	{
		public static MapManager Instance { get; private set; }

		void Awake()
		{
			Instance = this;
		}

		public void InstantiateBuilding()
		{
			foreach (BuildingData building in DataManager.Instance.buildings)
			{
				GameObject go = new GameObject(building.key.ToString());
				go.transform.SetParent(transform);
				go.SetActive(building.buildingState != BuildingState.Not_Unlocked);
			}
		}
	}
}
