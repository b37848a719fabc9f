/*
 * Credits coins for the time away since the lastOffline stamp; when there is no stamp it does
 * nothing.
 */
using System;
using System.Linq;
using UnityEngine;

namespace ZalviRix
{
	public class OfflineManager : MonoBehaviour
	{
		public static OfflineManager Instance { get; private set; }

		public bool isRunning;
		public bool isFirst = true;

		void Awake()
		{
			Instance = this;
		}

		/// <summary>
		/// 离线收益：从 lastOffline 到现在的秒数，乘以已解锁建筑每秒的自动收益
		/// </summary>
		public void DealOfflineGain()
		{
			string lastOffline = PlayerPrefs.GetString("lastOffline");
			if (lastOffline == "")
				return;
			// The stamp is a DateTime.ToBinary value written in decimal, and a non-numeric stamp
			// makes long.Parse throw.
			double seconds = (DateTime.Now - DateTime.FromBinary(long.Parse(lastOffline))).TotalSeconds;
			// For example, 100.3 seconds away with unlocked gains summing to 2 gives 200, because
			// the cast drops the fraction.
			int gain = (int)(seconds * DataManager.Instance.buildings.Where(b => b.buildingState == BuildingState.Unlocked).Sum(b => b.autoGain));
			Debug.Log("离线收益：" + gain);
			GameManager.Instance.Coins += gain;
		}
	}
}
