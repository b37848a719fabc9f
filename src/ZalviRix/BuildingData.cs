/*
 * A building's record: its key, its lock state and the coins it gains per second.
 */
namespace ZalviRix
{
	[System.Serializable]
	public class BuildingData
	{
		public BuildingNameType key;
		public BuildingState buildingState;
		public int autoGain;
	}
}
