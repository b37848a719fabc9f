/*
 * Registers a TapTap Moment callback and polls for notifications about once a minute; the callback
 * codes drive a red-point event, the music state and portrait orientation.
 */
using System;
using TapTap.Moment;
using UnityEngine;

namespace ZalviRix
{
	public class TapMomentManager : MonoBehaviour
	{
		private float counter = 0;
    
		void Start()
		{
			TapMoment.SetCallback((code, msg) =>
			{
				Debug.Log(code+"---"+msg);
				switch (code)
				{
					case 20000:
						// Code 20000 passes the count as text, and Int32.Parse throws on
						// non-numeric text.
						int count = Int32.Parse(msg);
						if (count > 0)
						{
							EventManager.Instance.PostNotification(EVENT_TYPE.SHOW_RED_POINT, this);
						}
						
						break;
					case 30000:
						AudioManager.Instance.UpdateMusicState(true);
						Screen.orientation = ScreenOrientation.Portrait;
						break;
					case 30100:
						AudioManager.Instance.UpdateMusicState(false);
						Screen.orientation = ScreenOrientation.Portrait;
						break;
				}
			});
		}

		private void Update()
		{
			counter += Time.deltaTime;
			// The counter resets after each fetch, so polls come just over 60 seconds apart.
			if (counter > 60)
			{
				TapMoment.FetchNotification();
				counter = 0;
			}
		}
	}
}
