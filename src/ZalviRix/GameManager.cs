/*
 * Holds the three currencies, the chapter target, a pending ending pair and the guide step. Awake
 * loads the currencies from PlayerPrefs under SaveManager's keys, using 0 when a key is missing,
 * and posts nothing. Each later set through Coins, Oppos or Cash posts its UPDATE_ event, even
 * when the value is unchanged, so that views such as MePanel repaint.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZalviRix
{
	public class GameManager : MonoBehaviour
	{
		public static GameManager Instance { get; private set; }

		public ChapTarget chapTarget;
		public KeyValuePair<bool, string> endingAchPair;
		public int guideId = -1;

		private int coins;
		private int oppos;
		private int cash;

		public int Coins { get => coins; set { coins = value; EventManager.Instance.PostNotification(EVENT_TYPE.UPDATE_COIN, this); } }
		public int Oppos { get => oppos; set { oppos = value; EventManager.Instance.PostNotification(EVENT_TYPE.UPDATE_OPPO, this); } }
		public int Cash { get => cash; set { cash = value; EventManager.Instance.PostNotification(EVENT_TYPE.UPDATE_CASH, this); } }

		void Awake()
		{
			Instance = this;
			coins = PlayerPrefs.GetInt(SaveManager.CoinKey);
			oppos = PlayerPrefs.GetInt(SaveManager.OppoKey);
			cash = PlayerPrefs.GetInt(SaveManager.CashKey);
		}

		/// <summary>
		/// 本章还没有目标
		/// </summary>
		public bool CheckTargetSetting()
		{
			return chapTarget == ChapTarget.None;
		}

		/// <summary>
		/// 引导还没有开始
		/// </summary>
		public bool CheckGuide()
		{
			return guideId < 0;
		}
	}
}
