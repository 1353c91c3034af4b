/*
 * Wraps the Steamworks.NET API for start-up checks, overlay notifications, stats, achievements,
 * and leaderboard upload and download. Each leaderboard request is asynchronous: a CallResult
 * routes the reply to a static handler, which may issue the next request and finally invokes the
 * caller's callback. Callbacks and request parameters live in static fields, so a second upload or
 * download started before the first finishes overwrites its state. Most methods check
 * SteamManager.Initialized and do nothing, or report false, when Steam is not running.
 */
using UnityEngine;
using UnityEngine.Assertions;

using Steamworks;

public class libSteam : MonoBehaviour {

	// SteamのAppID
	const uint STEAM_APP_ID = 0;

	/// <summary>
	/// Held in a static field so the overlay callback registration stays referenced for the life of
	/// the game.
	/// </summary>
	protected static Callback<GameOverlayActivated_t> m_GameOverlayActivated;
  /// <summary>
  /// Starts as a no-op so overlay events are harmless before init_after supplies a handler.
  /// </summary>
  protected static System.Action <bool> cb_steamoverlay = (bool _f) => {};

	public static void init( GameObject obj ) {

		// RestartAppIfNecessary returns true when the game was not started through Steam. Steam
		// then relaunches it, so this process quits instead of continuing.
		if (SteamAPI.RestartAppIfNecessary(new AppId_t(STEAM_APP_ID))) {
			Debug.LogError("Steamから起動されてないので再起動");
			Application.Quit();
			return;
		}
		Debug.Log("Steamから起動されている");

		// SteamManager performs the actual SteamAPI initialization. init_after must run after it
		// has, or the overlay hook is never registered.
		obj.AddComponent<SteamManager>();

	}

  public static void init_after( System.Action<bool> _act ) {
    if ( SteamManager.Initialized ) {

      Debug.Log( string.Format("Steamの初期化成功, AppID : {0}", SteamUtils.GetAppID()) );
			m_GameOverlayActivated = Callback<GameOverlayActivated_t>.Create(OnGameOverlayActivated);

      cb_steamoverlay = _act;

    }
  }

	private static void OnGameOverlayActivated(GameOverlayActivated_t pCallback) {
		if (pCallback.m_bActive != 0) {
			Debug.Log("Steam Overlay has been activated");
			cb_steamoverlay(true);
		} else {
			cb_steamoverlay(false);
			Debug.Log("Steam Overlay has been closed");
		}
	}

	// ===================================================

	public static bool langJp() {
		// Without Steam the game defaults to Japanese.
		if ( !SteamManager.Initialized ) { return true; }
		return ( SteamApps.GetCurrentGameLanguage() == "japanese" );
	}

	public static bool nowSteam() {
		return SteamManager.Initialized;
	}

	// ===================================================

	/// <summary>
	/// Stats関連
	/// </summary>
	public static void updStatsI(string st_str,int value) {

		if ( SteamManager.Initialized ) {
			SteamUserStats.SetStat( st_str, value );
		}
	}

	public static void updStatsF(string st_str,float value) {

		if ( SteamManager.Initialized ) {
			SteamUserStats.SetStat( st_str, value );
		}
	}

	public static void sendStats() {
		if ( SteamManager.Initialized ) {

			// sendしてみる
			bool o = SteamUserStats.StoreStats();
			libGame.log( "StoreStats : " + o.ToString() + " _ " + SteamUserStats.RequestCurrentStats().ToString() );

		}
	}

	/// <summary>
	/// Unlike the other stat calls, this does not check SteamManager.Initialized;
	/// actAchieve.checkStats guards with nowSteam first.
	/// </summary>
	public static void checkStats(string st_str,out int num ) {
		SteamUserStats.GetStat( st_str, out num );
	}

	// ===================================================

  /// <summary>
  /// Achieve関連
  /// </summary>
	public static void getAchievement( string ac_str ) {
		if (SteamManager.Initialized ) {
			libGame.log("get achieve _ [" + ac_str + "]" );
			SteamUserStats.SetAchievement( ac_str );
		}
	}

	public static void resetAchievement() {

		if ( SteamManager.Initialized ) {

			// Passing true also clears every achievement, not just the stats.
			bool o = SteamUserStats.ResetAllStats(true);
			libGame.log("reset stats " + o.ToString() );

			SteamUserStats.RequestCurrentStats();

		}

	}

  // =========================================================
  // scoreboard
  // =========================================================

  static int send_score = 99999999;
  static UnityEngine.Events.UnityAction<bool> cb_upload_score = null;

  /// <summary>
  /// The score and callback are parked in statics for UploadScore and OnUploadScore. Without Steam,
  /// the callback gets false at once.
  /// </summary>
  public static void sendLdScore( string ld_name, int sc, UnityEngine.Events.UnityAction<bool> callback ) {

    send_score = sc;
    cb_upload_score = callback;

    libGame.log("[ST]send ld score " + sc.ToString() );

    if ( SteamManager.Initialized ) {
      CallResult<LeaderboardFindResult_t>.Create().Set( SteamUserStats.FindLeaderboard( ld_name ), UploadScore );
    } else {
      callback.Invoke(false);
    }

  }

	private static void UploadScore(LeaderboardFindResult_t result, bool failure) {
		if (failure || result.m_bLeaderboardFound == 0) {
			Debug.LogWarning("リーダーボードが見つかりませんでした");
      cb_upload_score.Invoke(false);
			return;
		}

		// KeepBest leaves the stored score in place unless the new one is better by the board's
		// sort order.
		SteamAPICall_t hSteamAPICall = SteamUserStats.UploadLeaderboardScore(
			result.m_hSteamLeaderboard, ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, send_score, null, 0);

		Debug.Log("スコア送信開始");
		CallResult<LeaderboardScoreUploaded_t>.Create().Set(hSteamAPICall, OnUploadScore);
	}

	private static void OnUploadScore(LeaderboardScoreUploaded_t result, bool failure) {

		if (failure || result.m_bSuccess != 1) {
			Debug.LogWarning("スコア送信が失敗しました");
      cb_upload_score.Invoke(false);
			return;
		}

		Debug.Log("スコア送信完了");
    cb_upload_score.Invoke(true);

		Debug.Log(string.Format("現在のスコア : {0}", result.m_nScore));
		Debug.Log(string.Format("スコアが更新されたか : {0}", result.m_bScoreChanged));
		Debug.Log(string.Format("スコア送信前の順位 : {0}", result.m_nGlobalRankPrevious));
		Debug.Log(string.Format("スコア送信後の順位 : {0}", result.m_nGlobalRankNew));
	}

  // =========================================================

  static int check_rank = 0;
  static bool myrank_get = false;
  static UnityEngine.Events.UnityAction<bool> cb_getsc_action = null;
  static UnityEngine.Events.UnityAction<int,string,int,bool> cb_getsc_data = null;

  public static void getLdData_Top( string ld_name, UnityEngine.Events.UnityAction<int,string,int,bool> cb_get, UnityEngine.Events.UnityAction<bool> cb_act ) {

    // A top query starts at rank index 0, so the first request covers 0..10.
    myrank_get = false;
    check_rank = 0;
    getLdData( ld_name, cb_get, cb_act );

  }
  public static void getLdData_User( string ld_name, UnityEngine.Events.UnityAction<int,string,int,bool> cb_get , UnityEngine.Events.UnityAction<bool> cb_act ) {

    myrank_get = true;
    check_rank = 0;
    getLdData( ld_name, cb_get, cb_act );

  }

  static string last_ld_name;

  static void getLdData( string ld_name, UnityEngine.Events.UnityAction<int,string,int,bool> cb_get , UnityEngine.Events.UnityAction<bool> cb_act ) {

    // The board name is kept so getLdData_Near can look the board up again after the user's rank
    // arrives.
    last_ld_name = ld_name;

    cb_getsc_data = cb_get;
    cb_getsc_action = cb_act;

    if ( SteamManager.Initialized ) {
      CallResult<LeaderboardFindResult_t>.Create().Set( SteamUserStats.FindLeaderboard( ld_name ), FindLD_DownloadEntries );
    } else {
      cb_act.Invoke(false);
    }

  }

  // 返却された順位のインデックスからnearを生成
  static void getLdData_Near( int my_rank ) {

    // Cleared so the repeated find step takes the range-download branch and ends in
    // OnDownload_Ranking.
    myrank_get = false;

    // 自分の順位の少し前から順位を取得する
    check_rank = my_rank - 4;
    // For example, rank 12 arrives as my_rank 11, giving check_rank 7 and a window of 7..17. Rank
    // 3 gives -2, which is clamped to 0 so the window starts at the top.
    if ( check_rank <= 0 ) {
      check_rank = 0;
    }

    Debug.Log( "周辺ランキングのサーチ開始 _ " + check_rank.ToString() + " ->" + ( check_rank +10 ).ToString() );

    CallResult<LeaderboardFindResult_t>.Create().Set( SteamUserStats.FindLeaderboard( last_ld_name ), FindLD_DownloadEntries );

  }

  private static void FindLD_DownloadEntries(LeaderboardFindResult_t result, bool failure) {
    if (failure || result.m_bLeaderboardFound == 0) {
      Debug.LogWarning("リーダーボードが見つかりませんでした");
      cb_getsc_action.Invoke(false);
      return;
    }

    // myrank_get selects the request. false downloads the global range from check_rank to
    // check_rank+10, and true downloads only the current user's entry.
    if ( !myrank_get ) {

      SteamAPICall_t hSteamAPICall = SteamUserStats.DownloadLeaderboardEntries(
        result.m_hSteamLeaderboard, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal, check_rank, check_rank+10);

      Debug.Log("順位の取得開始");
      CallResult<LeaderboardScoresDownloaded_t>.Create().Set(hSteamAPICall, OnDownload_Ranking);

    } else {

      // Only the signed-in user's ID is requested, so the reply holds at most that user's entry.
      CSteamID[] m_MySelicstedUsersSteamIDs = new[] { SteamUser.GetSteamID() };
      SteamAPICall_t hSteamAPICall = SteamUserStats.DownloadLeaderboardEntriesForUsers(
        result.m_hSteamLeaderboard, m_MySelicstedUsersSteamIDs, m_MySelicstedUsersSteamIDs.Length);

      Debug.Log("自分の順位の取得開始");
      CallResult<LeaderboardScoresDownloaded_t>.Create().Set(hSteamAPICall, OnDownload_MyRank);

    }

  }

  private static void OnDownload_Ranking(LeaderboardScoresDownloaded_t result, bool failure) {
    if (failure) {
      Debug.LogWarning("順位の取得が失敗しました");
      cb_getsc_action(false);
      return;
    }

    Debug.Log("順位の取得完了");
    Debug.Log(string.Format("取得した順位の個数 : {0}", result.m_cEntryCount));

    for (int i = 0; i < result.m_cEntryCount; ++i) {
      LeaderboardEntry_t m_rank;
      SteamUserStats.GetDownloadedLeaderboardEntry(
        result.m_hSteamLeaderboardEntries, i, out m_rank, null, 0);

      // Each entry goes to the caller as rank, persona name, score and whether it belongs to the
      // signed-in user.
      cb_getsc_data(
        m_rank.m_nGlobalRank,
        SteamFriends.GetFriendPersonaName(m_rank.m_steamIDUser),
        m_rank.m_nScore,
        m_rank.m_steamIDUser == SteamUser.GetSteamID()
      );

      Debug.Log(string.Format("順位 : {0}", m_rank.m_nGlobalRank));
      Debug.Log(string.Format("ID : {0}", m_rank.m_steamIDUser));
      Debug.Log(string.Format("スコア : {0}", m_rank.m_nScore));
      Debug.Log("ユーザ名 : " + SteamFriends.GetFriendPersonaName(m_rank.m_steamIDUser));
    }

    // Success is reported even when the range held no entries.
    cb_getsc_action(true);
  }

  private static void OnDownload_MyRank(LeaderboardScoresDownloaded_t result, bool failure) {
    if (failure) {
      Debug.LogWarning("順位の取得が失敗しました");
      cb_getsc_action(false);
      return;
    }

    Debug.Log("順位の取得完了");
    Debug.Log(string.Format("取得した順位の個数 : {0}", result.m_cEntryCount));

    // An empty reply ends the sequence with false and no near fetch.
    if ( result.m_cEntryCount == 0 ) {
      cb_getsc_action(false);
      return;
    }

    for (int i = 0; i < result.m_cEntryCount; ++i) {
      LeaderboardEntry_t m_rank;
      SteamUserStats.GetDownloadedLeaderboardEntry(
        result.m_hSteamLeaderboardEntries, i, out m_rank, null, 0);

      Debug.Log(string.Format("順位 : {0}", m_rank.m_nGlobalRank));
      Debug.Log(string.Format("ID : {0}", m_rank.m_steamIDUser));
      Debug.Log(string.Format("スコア : {0}", m_rank.m_nScore));
      Debug.Log("ユーザ名 : " + SteamFriends.GetFriendPersonaName(m_rank.m_steamIDUser));

      // Converts the one-based global rank to the index getLdData_Near expects. The final success
      // is reported later by OnDownload_Ranking, through the same cb_getsc_data and
      // cb_getsc_action that getLdData_User set.
      getLdData_Near( m_rank.m_nGlobalRank -1 );

    }
  }
}
