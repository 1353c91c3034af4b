// Stand-in for Steamworks.NET (namespace Steamworks) and its SteamManager sample script.
// The store's client and server cannot be rebuilt or reached here, so this file is a plain in-memory
// stand-in for one local user: SteamAPI.Init succeeds unless Steam is said to be absent; stats,
// achievements and leaderboards live in memory for the life of the process; API calls that Steam
// answers later (CallResult<T>) are answered from SteamAPI.RunCallbacks, which SteamManager.Update
// calls once a frame. Nothing posts callbacks (Callback<T>) here.
//
// Settings (class SteamStandIn):
//   STEAM_ABSENT=1 in the environment: SteamAPI.Init fails.
//   STEAM_LANGUAGE (default "english"): the game and UI language.
//   The local user is "Player". SteamStandIn.Reset() forgets everything.
// A leaderboard exists once it is looked up and ranks ascending (lower is better);
// SteamStandIn.AddEntry seeds another player's score.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Steamworks
{
	public struct AppId_t
	{
		public uint m_AppId;
		public AppId_t(uint value) { m_AppId = value; }
		public override string ToString() { return m_AppId.ToString(); }
	}

	public struct CSteamID : IEquatable<CSteamID>
	{
		public ulong m_SteamID;
		public CSteamID(ulong id) { m_SteamID = id; }
		public bool Equals(CSteamID other) { return m_SteamID == other.m_SteamID; }
		public override bool Equals(object other) { return other is CSteamID c && Equals(c); }
		public override int GetHashCode() { return m_SteamID.GetHashCode(); }
		public override string ToString() { return m_SteamID.ToString(); }
		public static bool operator ==(CSteamID a, CSteamID b) { return a.m_SteamID == b.m_SteamID; }
		public static bool operator !=(CSteamID a, CSteamID b) { return a.m_SteamID != b.m_SteamID; }
	}

	public struct SteamAPICall_t
	{
		public ulong m_SteamAPICall;
		public SteamAPICall_t(ulong value) { m_SteamAPICall = value; }
	}

	public struct SteamLeaderboard_t
	{
		public ulong m_SteamLeaderboard;
		public SteamLeaderboard_t(ulong value) { m_SteamLeaderboard = value; }
	}

	public struct SteamLeaderboardEntries_t
	{
		public ulong m_SteamLeaderboardEntries;
		public SteamLeaderboardEntries_t(ulong value) { m_SteamLeaderboardEntries = value; }
	}

	public enum ELeaderboardUploadScoreMethod
	{
		k_ELeaderboardUploadScoreMethodKeepBest,
	}

	public enum ELeaderboardDataRequest
	{
		k_ELeaderboardDataRequestGlobal,
	}

	public struct GameOverlayActivated_t { public byte m_bActive; }

	public struct LeaderboardFindResult_t
	{
		public SteamLeaderboard_t m_hSteamLeaderboard;
		public byte m_bLeaderboardFound;
	}

	public struct LeaderboardScoreUploaded_t
	{
		public byte m_bSuccess;
		public int m_nScore;
		public byte m_bScoreChanged;
		public int m_nGlobalRankNew;
		public int m_nGlobalRankPrevious;
	}

	public struct LeaderboardScoresDownloaded_t
	{
		public SteamLeaderboardEntries_t m_hSteamLeaderboardEntries;
		public int m_cEntryCount;
	}

	public struct LeaderboardEntry_t
	{
		public CSteamID m_steamIDUser;
		public int m_nGlobalRank;
		public int m_nScore;
	}

	public static class SteamAPI
	{
		internal static bool running;

		/// <summary>Succeeds unless Steam is absent (STEAM_ABSENT=1 or SteamStandIn.Absent).</summary>
		public static bool Init()
		{
			running = !SteamStandIn.Absent;
			return running;
		}

		/// <summary>Delivers every result and callback that completed before this call.</summary>
		public static void RunCallbacks()
		{
			Action[] due = SteamStandIn.queue.ToArray();
			SteamStandIn.queue.Clear();
			foreach (Action a in due) a();
		}

		/// <summary>The game is taken as started by Steam: no relaunch is needed.</summary>
		public static bool RestartAppIfNecessary(AppId_t appId)
		{
			SteamStandIn.appId = appId;
			return false;
		}

		internal static void Need()
		{
			if (!running) throw new InvalidOperationException("Steamworks is not initialized.");
		}
	}

	public static class SteamUtils
	{
		public static AppId_t GetAppID() { SteamAPI.Need(); return SteamStandIn.appId; }
		public static string GetSteamUILanguage() { SteamAPI.Need(); return SteamStandIn.Language; }
	}

	public static class SteamApps
	{
		public static string GetCurrentGameLanguage() { SteamAPI.Need(); return SteamStandIn.Language; }
	}

	public static class SteamUser
	{
		public static CSteamID GetSteamID() { SteamAPI.Need(); return new CSteamID(SteamStandIn.UserId); }
	}

	public static class SteamFriends
	{
		public static string GetFriendPersonaName(CSteamID id)
		{
			SteamAPI.Need();
			if (id.m_SteamID == SteamStandIn.UserId) return SteamStandIn.UserName;
			return SteamStandIn.names.TryGetValue(id.m_SteamID, out string n) ? n : "[unknown]";
		}
	}

	public static class SteamUserStats
	{
		// A stat keeps the type it was first set with, as Steam stats are typed.
		static bool Set(string name, object value)
		{
			SteamAPI.Need();
			if (string.IsNullOrEmpty(name)) return false;
			if (SteamStandIn.stats.TryGetValue(name, out object old) && old.GetType() != value.GetType()) return false;
			SteamStandIn.stats[name] = value;
			return true;
		}

		public static bool SetStat(string pchName, int nData) { return Set(pchName, nData); }
		public static bool SetStat(string pchName, float fData) { return Set(pchName, fData); }

		/// <summary>A stat never set reads 0.</summary>
		public static bool GetStat(string pchName, out int pData)
		{
			SteamAPI.Need();
			pData = 0;
			if (string.IsNullOrEmpty(pchName)) return false;
			if (!SteamStandIn.stats.TryGetValue(pchName, out object v)) return true;
			if (!(v is int i)) return false;
			pData = i;
			return true;
		}

		public static bool StoreStats() { SteamAPI.Need(); return true; }
		public static bool RequestCurrentStats() { SteamAPI.Need(); return true; }

		public static bool SetAchievement(string pchName)
		{
			SteamAPI.Need();
			if (string.IsNullOrEmpty(pchName)) return false;
			SteamStandIn.achievements.Add(pchName);
			return true;
		}

		public static bool ResetAllStats(bool bAchievementsToo)
		{
			SteamAPI.Need();
			SteamStandIn.stats.Clear();
			if (bAchievementsToo) SteamStandIn.achievements.Clear();
			return true;
		}

		public static SteamAPICall_t FindLeaderboard(string pchLeaderboardName)
		{
			SteamAPI.Need();
			var r = new LeaderboardFindResult_t();
			if (!string.IsNullOrEmpty(pchLeaderboardName) && pchLeaderboardName.Length <= 128)
			{
				r.m_hSteamLeaderboard = new SteamLeaderboard_t((ulong)SteamStandIn.BoardIndex(pchLeaderboardName) + 1);
				r.m_bLeaderboardFound = 1;
			}
			return SteamStandIn.Answer(r);
		}

		public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t hSteamLeaderboard,
			ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount)
		{
			SteamAPI.Need();
			var r = new LeaderboardScoreUploaded_t { m_nScore = nScore };
			SteamStandIn.Board b = SteamStandIn.BoardOf(hSteamLeaderboard);
			if (b != null)
			{
				ulong me = SteamStandIn.UserId;
				r.m_bSuccess = 1;
				r.m_nGlobalRankPrevious = b.RankOf(me);
				SteamStandIn.Entry e = b.entries.Find(x => x.id == me);
				if (e == null || nScore < e.score)	// keep the best (lowest) score
				{
					if (e == null) b.entries.Add(e = new SteamStandIn.Entry { id = me });
					r.m_bScoreChanged = (byte)(e.score != nScore || r.m_nGlobalRankPrevious == 0 ? 1 : 0);
					e.score = nScore;
					e.order = ++SteamStandIn.order;
				}
				r.m_nGlobalRankNew = b.RankOf(me);
			}
			return SteamStandIn.Answer(r);
		}

		/// <summary>Global: ranks nRangeStart..nRangeEnd (1-based).</summary>
		public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t hSteamLeaderboard,
			ELeaderboardDataRequest eLeaderboardDataRequest, int nRangeStart, int nRangeEnd)
		{
			SteamAPI.Need();
			SteamStandIn.Board b = SteamStandIn.BoardOf(hSteamLeaderboard);
			var list = new List<LeaderboardEntry_t>();
			if (b != null) list.AddRange(b.Ranked().Where(e => e.m_nGlobalRank >= nRangeStart && e.m_nGlobalRank <= nRangeEnd));
			return SteamStandIn.Answer(SteamStandIn.Downloaded(list));
		}

		public static SteamAPICall_t DownloadLeaderboardEntriesForUsers(SteamLeaderboard_t hSteamLeaderboard,
			CSteamID[] prgUsers, int cUsers)
		{
			SteamAPI.Need();
			SteamStandIn.Board b = SteamStandIn.BoardOf(hSteamLeaderboard);
			var list = new List<LeaderboardEntry_t>();
			if (b != null && prgUsers != null)
			{
				var wanted = new HashSet<CSteamID>(prgUsers.Take(Math.Min(cUsers, prgUsers.Length)));
				list.AddRange(b.Ranked().Where(e => wanted.Contains(e.m_steamIDUser)));
			}
			return SteamStandIn.Answer(SteamStandIn.Downloaded(list));
		}

		public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t hSteamLeaderboardEntries, int index,
			out LeaderboardEntry_t pLeaderboardEntry, int[] pDetails, int cDetailsMax)
		{
			SteamAPI.Need();
			pLeaderboardEntry = default;
			if (!SteamStandIn.downloads.TryGetValue(hSteamLeaderboardEntries.m_SteamLeaderboardEntries, out LeaderboardEntry_t[] got)
				|| index < 0 || index >= got.Length) return false;
			pLeaderboardEntry = got[index];
			return true;
		}
	}

	/// <summary>A callback posted by Steam (e.g. the overlay opening). Nothing posts one here.</summary>
	public sealed class Callback<T>
	{
		public delegate void DispatchDelegate(T param);

		public static Callback<T> Create(DispatchDelegate func)
		{
			return new Callback<T>();
		}
	}

	/// <summary>The answer to one API call, delivered from RunCallbacks after the call completes.</summary>
	public sealed class CallResult<T>
	{
		public delegate void APIDispatchDelegate(T param, bool bIOFailure);

		APIDispatchDelegate func;
		ulong handle;

		public static CallResult<T> Create(APIDispatchDelegate func = null)
		{
			return new CallResult<T> { func = func };
		}

		/// <summary>Waits for the call's answer (replacing any call this one waited for).</summary>
		public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func = null)
		{
			if (func != null) this.func = func;
			SteamStandIn.waiting.Remove(handle);
			handle = hAPICall.m_SteamAPICall;
			if (handle != 0) SteamStandIn.waiting[handle] = o => { handle = 0; this.func?.Invoke((T)o, false); };
		}
	}

	/// <summary>The stand-in's settings and in-memory state (not part of Steamworks.NET).</summary>
	public static class SteamStandIn
	{
		internal sealed class Entry { public ulong id; public int score; public long order; }

		internal sealed class Board
		{
			public string name;
			public readonly List<Entry> entries = new List<Entry>();

			/// <summary>Ascending: lower scores rank first.</summary>
			public List<LeaderboardEntry_t> Ranked()
			{
				var sorted = entries.OrderBy(e => e.score).ThenBy(e => e.order).ToList();
				return sorted.Select((e, i) => new LeaderboardEntry_t
					{ m_steamIDUser = new CSteamID(e.id), m_nGlobalRank = i + 1, m_nScore = e.score }).ToList();
			}

			/// <summary>1-based rank of the user, 0 when the user has no entry.</summary>
			public int RankOf(ulong id)
			{
				return Ranked().FindIndex(e => e.m_steamIDUser.m_SteamID == id) + 1;
			}
		}

		internal static readonly List<Action> queue = new List<Action>();
		internal static readonly Dictionary<ulong, Action<object>> waiting = new Dictionary<ulong, Action<object>>();
		internal static readonly Dictionary<string, object> stats = new Dictionary<string, object>();
		internal static readonly HashSet<string> achievements = new HashSet<string>();
		internal static readonly List<Board> boards = new List<Board>();
		internal static readonly Dictionary<ulong, string> names = new Dictionary<ulong, string>();
		internal static readonly Dictionary<ulong, LeaderboardEntry_t[]> downloads = new Dictionary<ulong, LeaderboardEntry_t[]>();
		internal static AppId_t appId;
		internal static ulong lastCall, lastDownload;
		internal static long order;

		/// <summary>True when Steam is absent: STEAM_ABSENT=1.</summary>
		internal static bool Absent
		{
			get { return Environment.GetEnvironmentVariable("STEAM_ABSENT") == "1"; }
		}

		/// <summary>The game language: STEAM_LANGUAGE, else "english".</summary>
		internal static string Language
		{
			get
			{
				string env = Environment.GetEnvironmentVariable("STEAM_LANGUAGE");
				return string.IsNullOrEmpty(env) ? "english" : env;
			}
		}

		internal const string UserName = "Player";
		internal const ulong UserId = 76561197960265729UL;

		/// <summary>Puts another player's score on a board (replacing that player's earlier one).</summary>
		public static void AddEntry(string board, ulong steamId, string name, int score)
		{
			Board b = boards[BoardIndex(board)];
			names[steamId] = name;
			b.entries.RemoveAll(e => e.id == steamId);
			b.entries.Add(new Entry { id = steamId, score = score, order = ++order });
		}

		public static bool IsAchieved(string name) { return achievements.Contains(name); }

		/// <summary>Forgets all state, as at a fresh start.</summary>
		public static void Reset()
		{
			SteamAPI.running = false;
			queue.Clear(); stats.Clear(); achievements.Clear(); boards.Clear(); names.Clear(); downloads.Clear();
			waiting.Clear();
			appId = default; order = 0;
		}

		internal static int BoardIndex(string name)
		{
			int i = boards.FindIndex(b => b.name == name);
			if (i >= 0) return i;
			boards.Add(new Board { name = name });
			return boards.Count - 1;
		}

		internal static Board BoardOf(SteamLeaderboard_t h)
		{
			ulong i = h.m_SteamLeaderboard;
			return i >= 1 && i <= (ulong)boards.Count ? boards[(int)(i - 1)] : null;
		}

		internal static LeaderboardScoresDownloaded_t Downloaded(List<LeaderboardEntry_t> list)
		{
			ulong h = ++lastDownload;
			downloads[h] = list.ToArray();
			return new LeaderboardScoresDownloaded_t
			{
				m_hSteamLeaderboardEntries = new SteamLeaderboardEntries_t(h),
				m_cEntryCount = list.Count,
			};
		}

		/// <summary>Completes an API call now; its CallResult hears of it at the next RunCallbacks.</summary>
		internal static SteamAPICall_t Answer<T>(T result)
		{
			var call = new SteamAPICall_t(++lastCall);
			queue.Add(() => { if (waiting.Remove(call.m_SteamAPICall, out Action<object> deliver)) deliver(result); });
			return call;
		}
	}
}

/// <summary>
/// Stand-in for Steamworks.NET's SteamManager script: initialises the Steam API when it wakes and
/// runs its callbacks every frame. Initialized is true while a live manager's Init succeeded.
/// </summary>
public class SteamManager : MonoBehaviour
{
	static SteamManager instance;
	bool initialized;

	public static bool Initialized => instance != null && instance.initialized;

	void Awake()
	{
		// A second manager is removed (only the component: the game adds it to a shared object).
		if (instance != null) { Destroy(this); return; }
		instance = this;
		DontDestroyOnLoad(gameObject);
		initialized = Steamworks.SteamAPI.Init();
		if (!initialized) Debug.Log("[Steamworks.NET] SteamAPI_Init() failed: Steam is absent.");
	}

	void Update()
	{
		if (initialized) Steamworks.SteamAPI.RunCallbacks();
	}
}
