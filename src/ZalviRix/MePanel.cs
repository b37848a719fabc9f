/*
 * Keeps the panel's four texts in step with GameManager and shows the red point and the login
 * buttons in answer to events. Awake finds the named children, so they must exist when the
 * component is added, and hides the red point. InitUI needs the EventManager and TapTap instances:
 * it registers for seven events, wires the TapTap and Tourist buttons to their login methods,
 * fills the texts and starts a login check without waiting for it. Any registered event other than
 * the red-point and login events repaints all four texts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ZalviRix
{
	/// <summary>
	/// 主界面：资源、章节目标、动态红点和登录按钮
	/// </summary>
	public class MePanel : MonoBehaviour, IListener
	{
		private Text coinText;
		private Text oppoText;
		private Text cashText;
		private Text targetText;
		private GameObject redPoint;
		private Transform loginBtns;

		void Awake()
		{
			coinText = transform.Find("Coin").GetComponent<Text>();
			oppoText = transform.Find("Oppo").GetComponent<Text>();
			cashText = transform.Find("Cash").GetComponent<Text>();
			targetText = transform.Find("Target").GetComponent<Text>();
			redPoint = transform.Find("RedPoint").gameObject;
			loginBtns = transform.Find("Login");
			// Once SHOW_RED_POINT arrives, nothing in this class hides the red point again.
			redPoint.SetActive(false);
		}

		public void InitUI()
		{
			foreach (EVENT_TYPE eventType in new[] { EVENT_TYPE.UPDATE_COIN, EVENT_TYPE.UPDATE_OPPO, EVENT_TYPE.UPDATE_CASH, EVENT_TYPE.UPDATE_CHAP_TARGET,
				EVENT_TYPE.SHOW_RED_POINT, EVENT_TYPE.SHOW_LOGIN_BTN, EVENT_TYPE.HIDE_LOGIN_BTN })
				EventManager.Instance.AddListener(eventType, this);
			loginBtns.Find("TapTap").GetComponent<Button>().onClick.AddListener(TapTap.Instance.LoginWithTapTap);
			loginBtns.Find("Tourist").GetComponent<Button>().onClick.AddListener(TapTap.Instance.LoginWithTourist);
			ShowResources();
			_ = TapTap.Instance.CheckLogin();
		}

		public void OnEvent(EVENT_TYPE eventType, Component sender, Object param = null)
		{
			switch (eventType)
			{
				case EVENT_TYPE.SHOW_RED_POINT:
					redPoint.SetActive(true);
					break;
				case EVENT_TYPE.SHOW_LOGIN_BTN:
				case EVENT_TYPE.HIDE_LOGIN_BTN:
					loginBtns.gameObject.SetActive(eventType == EVENT_TYPE.SHOW_LOGIN_BTN);
					break;
				default:
					ShowResources();
					break;
			}
		}

		private void ShowResources()
		{
			coinText.text = GameManager.Instance.Coins.ToString();
			oppoText.text = GameManager.Instance.Oppos.ToString();
			cashText.text = GameManager.Instance.Cash.ToString();
			targetText.text = GameManager.Instance.chapTarget.ToString();
		}
	}
}
