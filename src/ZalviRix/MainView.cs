/*
 * Runs the main scene. On start it points the dialogue canvases at the main camera, builds the map
 * buildings and initializes the panel. It then posts events for the chapter target, any pending
 * ending, the target prompt and the first guide step, applies offline gain once and fades out
 * loading. While running it writes the current time to "lastOffline" every ten seconds and saves
 * basic data every minute. Pausing saves the full and achievement data and calls the
 * anti-addiction stop hook; resuming calls its resume hook.
 */
using UnityEngine;

namespace ZalviRix
{
    public class MainView : UIBase
    {
        private MePanel mainUI;

        private float offCounter;
        private float saveCounter;
        #region 初始化
        void Awake()
        {
            // Awake runs before Start, so mainUI is ready when InitUI is called; if the path is
            // absent, Find returns null and GetComponent throws.
            mainUI = transform.Find("Panel/MePanel").GetComponent<MePanel>();
        }

        public override void Start()
        {
            base.Start();
            PixelCrushers.DialogueSystem.DialogueManager.DisplaySettings.defaultCanvas.worldCamera = Camera.main;
            TriggerManager.Instance.dialogueCanves.worldCamera = Camera.main;
            MapManager.Instance.InstantiateBuilding();
            mainUI.InitUI();
            EventManager.Instance.PostNotification(EVENT_TYPE.UPDATE_CHAP_TARGET, this, null);
            // An ending fires only when the pair's flag is set and its value is a non-empty name.
            if (GameManager.Instance.endingAchPair.Key && GameManager.Instance.endingAchPair.Value != "")
            {
                DataManager.Instance.TriggerEnding(GameManager.Instance.endingAchPair.Value);
            }
            if (GameManager.Instance.CheckTargetSetting())
                EventManager.Instance.PostNotification(EVENT_TYPE.SHOW_RANDOM_THING_DIALOGUE, this, new PassString("gameTarget_phrase"));
            OfflineManager.Instance.isRunning = true;
            if (OfflineManager.Instance.isFirst)
            {
                // The flag is cleared before the gain is dealt, so later Starts skip the offline
                // reward unless something sets the flag again.
                OfflineManager.Instance.isFirst = false;
                OfflineManager.Instance.DealOfflineGain();
            }
            // The guide restarts from step 0 only when guiding is due and the SISTER building is
            // already unlocked.
            if (GameManager.Instance.CheckGuide() && DataManager.Instance.FindTargetBuildingFromKey(BuildingNameType.SISTER).buildingState == BuildingState.Unlocked)
            {
                GameManager.Instance.guideId = 0;
                EventManager.Instance.PostNotification(EVENT_TYPE.GUIDE_STEP_START, this, new PassInt(0));
            }
            // ToBinary keeps the DateTime kind with the ticks, so the string round-trips through
            // long.Parse and DateTime.FromBinary.
            PlayerPrefs.SetString("lastOffline", System.DateTime.Now.ToBinary().ToString());
            EventManager.Instance.PostNotification(EVENT_TYPE.LOADING_FADE_OUT, this, null);
        }
        #endregion

        #region 数据功能处理

        public override void Update()
        {
            offCounter += Time.deltaTime;
            // Each counter resets to zero instead of subtracting its threshold, so any overshoot
            // is dropped; at 10.02 s the stamp is written and counting restarts from 0.
            if (offCounter > 10f)
            {
                PlayerPrefs.SetString("lastOffline", System.DateTime.Now.ToBinary().ToString());
                offCounter = 0f;
            }
            saveCounter += Time.deltaTime;
            if (saveCounter > 60f)
            {
                SaveManager.Instance.SaveGameBasic();
                saveCounter = 0f;
            }
        }

        void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                Debug.Log("主场景游戏后台！！！！！！！！！！！！！！！！！！！！");
                AntiAddiction.OpenSource.AntiAddiction.onStop();
                SaveManager.Instance.SaveGameByES3(false);
                SaveManager.Instance.SaveAchGameByES3();
            }
            else
            {
                Debug.Log("主场景游戏前台！！！！！！！！！！！！！！！！！！！！");
                AntiAddiction.OpenSource.AntiAddiction.onResume();
            }
        }

        void OnApplicationQuit()
        {
        }
        #endregion
    }
}
