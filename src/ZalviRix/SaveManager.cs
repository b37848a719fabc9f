/*
 * Writes progress: the currencies go to PlayerPrefs under the keys that GameManager's Awake reads,
 * buildings and random things go to Game.es3, and endings go to Achievement.es3. These saves need
 * GameManager and DataManager to exist, and each save replaces the earlier value under its key.
 */
using UnityEngine;

namespace ZalviRix
{
	public class SaveManager : MonoBehaviour
	{
		public const string CoinKey = "Coin";
		public const string OppoKey = "Oppo";
		public const string CashKey = "Cash";

		public static SaveManager Instance { get; private set; }

		void Awake()
		{
			Instance = this;
		}

		public void SaveGameBasic()
		{
			PlayerPrefs.SetInt(CoinKey, GameManager.Instance.Coins);
			PlayerPrefs.SetInt(OppoKey, GameManager.Instance.Oppos);
			PlayerPrefs.SetInt(CashKey, GameManager.Instance.Cash);
		}

		public void SaveGameByES3(bool withBasic)
		{
			if (withBasic)
				SaveGameBasic();
			ES3.Save("buildings", DataManager.Instance.buildings, "Game.es3");
			ES3.Save("randomThings", DataManager.Instance.randomThings, "Game.es3");
		}

		public void SaveAchGameByES3()
		{
			ES3.Save("endings", DataManager.Instance.endings, "Achievement.es3");
		}
	}
}
