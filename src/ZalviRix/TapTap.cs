/*
 * Wraps the TapTap and LeanCloud SDK. The first instance to wake becomes the static instance and
 * initializes the SDK with client credentials, server URL, CN region, and TapDB given a fixed
 * string and the app version. Anonymous login, TapTap login and the saved-session check each post
 * SHOW_LOGIN_BTN or HIDE_LOGIN_BTN for the UI. On the TapTap and saved-session paths, the profile
 * openid without slashes is stored as "UserId" and passed to the real-name check.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LeanCloud;
using System.Threading.Tasks;
using LeanCloud.Storage;
using TapTap.Bootstrap;
using TapTap.Common;
using TapTap.Login;
using TapTap.TapDB;

namespace ZalviRix
{
    public class TapTap : MonoBehaviour
    {
        private static TapTap instance;
        public static TapTap Instance { get { return instance; } set { } }

        private string clientID = "YOUR_CLIENT_ID";
        private string clientToken = "YOUR_CLIENT_TOKEN";
        private string url = "https://your-server-url.example";
        private bool isFirst = true;

        void Awake()
        {
            // Later instances skip SDK init but are not destroyed, so Instance keeps pointing at
            // the first.
            if (instance == null)
            {
                instance = this;
                InitSDK();
            }
        }

        public void InitSDK()
        {
            TapBootstrap.Init(new TapConfig.Builder()
                 .ClientID(clientID)
                 .ClientToken(clientToken)
                 .ServerURL(url)
                 .RegionType(RegionType.CN)
                 .TapDBConfig(true, "fire", Application.version, true)
                 .ConfigBuilder()
                 );
        }

        /// <summary>
        /// 游客登录
        /// </summary>
        public async void LoginWithTourist()
        {
            // Being async void, callers cannot await this; the outcome is reported only through
            // the login-button events.
            try
            {
                // This path fetches no profile, so it neither sets "UserId" nor runs the real-name
                // check.
                TDSUser user = await TDSUser.LoginAnonymously();
                Debug.Log(string.Format("游客登录成功:{0}", user));
                OnLoginSuccess();
            }
            catch (Exception e)
            {
                Debug.Log("登录失败 error：" + e.Message);
                OnLoginFailure();
            }
        }

        /// <summary>
        /// TapTap登录
        /// </summary>
        public async void LoginWithTapTap()
        {
            try
            {
                // Any exception from login or the profile fetch jumps to the catch, but steps that
                // already ran, such as TapDB.SetUser, stay in effect.
                TDSUser user = await TDSUser.LoginWithTapTap();
                Debug.Log(string.Format("TapTap登录成功:{0}", user));
                Debug.Log($"shortId：{user["shortId"]}");
                //TapDB埋点
                Profile profile = await TapLogin.FetchProfile();
                TapDB.SetUser(profile.openid);
                // For an openid "a/b" the stored and checked id is "ab", while TapDB receives the
                // raw value.
                string openID = profile.openid.Replace("/", "");
                PlayerPrefs.SetString("UserId", openID);
                AntiAddictionManager.Instance.CheckRealName(openID);
                OnLoginSuccess();
            }
            catch (Exception e)
            {
                // The default label is listed first, but C# still tries the TapException pattern
                // before falling back to default.
                switch (e)
                {
                    default:
                        Debug.Log("登录失败 error：" + e.Message);
                        break;
                    case TapException te:
                        Debug.Log(string.Format("encounter exception:{0} message:{1}", te.code, te.message));
                        break;
                }
                OnLoginFailure();
            }
        }

        /// <summary>
        /// 获取设备的登录状态
        /// 如果是 null 则认为用户未登录,反之则是已登录
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CheckLogin()
        {
            // A null current user means no saved session, so the login button is shown and false
            // is returned.
            var currentUser = await TDSUser.GetCurrent();
            if (currentUser == null)
            {
                Debug.Log("当前未登录");
                EventManager.Instance.PostNotification(EVENT_TYPE.SHOW_LOGIN_BTN, this, null);
                return false;
            }
            else
            {
                Debug.Log("已登录");
                EventManager.Instance.PostNotification(EVENT_TYPE.HIDE_LOGIN_BTN, this, null);
                Debug.Log(string.Format("TapTap登录成功:{0}", currentUser));
                //TapDB埋点
                Profile profile = await TapLogin.FetchProfile();
                TapDB.SetUser(profile.openid);
                string openID = profile.openid.Replace("/", "");
                PlayerPrefs.SetString("UserId", openID);
                AntiAddictionManager.Instance.CheckRealName(openID);
                OnLoginSuccess();
                return true;
            }
        }

        private void OnLoginSuccess()
        {
            EventManager.Instance.PostNotification(EVENT_TYPE.HIDE_LOGIN_BTN, this, null);
        }

        private void OnLoginFailure()
        {
            EventManager.Instance.PostNotification(EVENT_TYPE.SHOW_LOGIN_BTN, this, null);
        }
    }
}
