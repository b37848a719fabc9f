// Stand-in for the TapTap SDK (Bootstrap, Common, Login, TapDB, Moment) with LeanCloud: a sign-in service,
// not rebuilt. The session is kept in a file under Application.persistentDataPath, as the SDK keeps it
// across runs; TapTap sign-in signs in TapLogin.account, the account the user picks, and with none it is
// cancelled. TapMoment answers with TapMoment.unread, and Open/Close stand for the user's moment page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using LeanCloud.Storage;
using TapTap.Common;
using TapTap.Login;
using UnityEngine;

namespace LeanCloud
{
	public class LCObject
	{
		internal Dictionary<string, string> data = new();

		public object this[string key] => data.GetValueOrDefault(key);
		public override string ToString() => JsonSerializer.Serialize(data);
	}
}

namespace LeanCloud.Storage
{
	public class LCUser : LeanCloud.LCObject { }
}

namespace TapTap.Common
{
	public enum RegionType { CN, IO }

	public class TapException : Exception
	{
		public int code;
		public string message;

		public TapException(int code, string message) : base(message)
		{
			this.code = code;
			this.message = message;
		}
	}

	public class TapConfig
	{
		public string clientID, clientToken, serverURL;

		public class Builder
		{
			readonly TapConfig config = new TapConfig();

			public Builder ClientID(string value) { config.clientID = value; return this; }
			public Builder ClientToken(string value) { config.clientToken = value; return this; }
			public Builder ServerURL(string value) { config.serverURL = value; return this; }
			/// <summary>
			/// In this stub RegionType and TapDBConfig ignore their arguments and leave the config
			/// unchanged, whereas the TapTap SDK's builder records them in the config it builds.
			/// </summary>
			public Builder RegionType(RegionType value) => this;
			public Builder TapDBConfig(bool enable, string channel, string gameVersion, bool advertiserIdCollection) => this;
			public TapConfig ConfigBuilder() => config;
		}
	}
}

namespace TapTap.Bootstrap
{
	public static class TapBootstrap
	{
		public static TapConfig config { get; private set; }
		public static void Init(TapConfig value) => config = value;
	}

	public class TDSUser : LCUser
	{
		static string SessionPath => Path.Combine(Application.persistentDataPath, "TDSUser.json");

		public static Task<TDSUser> LoginAnonymously() => Task.FromResult(SignIn(null));

		public static Task<TDSUser> LoginWithTapTap() => TapLogin.account == null
			? Task.FromException<TDSUser>(new TapException(-1, "login cancelled"))
			: Task.FromResult(SignIn(TapLogin.account));

		public static Task<TDSUser> GetCurrent() => Task.FromResult(File.Exists(SessionPath)
			? new TDSUser { data = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(SessionPath)) }
			: null);

		static TDSUser SignIn(string openid)
		{
			var user = new TDSUser();
			user.data["shortId"] = Guid.NewGuid().ToString("N")[..8];
			if (openid != null) user.data["openid"] = openid;
			File.WriteAllText(SessionPath, user.ToString());
			return user;
		}
	}
}

namespace TapTap.Login
{
	public class Profile
	{
		public string openid;
	}

	public static class TapLogin
	{
		public static string account;

		public static async Task<Profile> FetchProfile() =>
			(await Bootstrap.TDSUser.GetCurrent())?["openid"] is string openid
				? new Profile { openid = openid }
				: throw new TapException(-1, "not signed in with TapTap");
	}
}

namespace TapTap.TapDB
{
	public static class TapDB
	{
		public static string userId { get; private set; }
		public static void SetUser(string id) => userId = id;
	}
}

namespace TapTap.Moment
{
	public static class TapMoment
	{
		static Action<int, string> callback;
		public static int unread;

		public static void SetCallback(Action<int, string> value) => callback = value;
		public static void FetchNotification() => callback?.Invoke(20000, unread.ToString());
		public static void Open() => callback?.Invoke(30000, "moment page opened");
		public static void Close() => callback?.Invoke(30100, "moment page closed");
	}
}
