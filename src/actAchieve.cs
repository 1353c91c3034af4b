/*
 * Tracks Steam achievements and the one clear-count stat by mapping enum values to their Steam
 * name strings and forwarding them to libSteam. getAc unlocks an achievement at most once per run
 * and remembers its name in a static list. clearAcSend pushes the clear count. Both store stats
 * immediately.
 */
using System.Collections.Generic;

/// <summary>
/// 		SteamのAchieveとStatsを補完するやつ
/// </summary>
public class actAchieve {

	/// <summary>
	/// The order must match achieve_appid, because acId indexes that array by the enum's integer
	/// value. max is only a count marker and has no string of its own.
	/// </summary>
	public enum ACHIEVE_SET {
    Clear1,
    Clear5,
    Clear10,
    Clear30,
    Clear50,
		Clear75,
    Clear100,
    Clear125,
    Clear150,
    Clear175,
    Clear200,
    Clear225,
    Clear250,
    Clear275,
    Clear300,
    max,
	}

  static string[] achieve_appid = new string[] {
    "Clear1","Clear5","Clear10","Clear30","Clear50",
    "Clear75","Clear100","Clear125","Clear150","Clear175",
    "Clear200","Clear225","Clear250","Clear275","Clear300"
  };

  static string[] stats_appid = new string[] {
    "clear"
  };

  public enum STATS_SET {
    clear,
    max,
  }

  static List<string> list_achieve = new List<string>();

  /// <summary>
  /// それぞれの値をsteamworksから取得。デバッグ用
  /// </summary>
  public static void checkStats() {

    // steam引数無しで起動したらuploadさせない
    if ( !libSteam.nowSteam() ) { return; }

		// 順番に取り出してデータを確認
		foreach( STATS_SET stset in System.Enum.GetValues( typeof( STATS_SET ) ) ) {
			if ( stset == STATS_SET.max ) { break; }

      int ld_num;
			libSteam.checkStats(stId(stset),out ld_num);
			libGame.log( stset.ToString() + " = " + ld_num.ToString() );
		}
	}

  // =========================================================

  private static string acId( ACHIEVE_SET acset ) {
    return achieve_appid[(int)acset];
  }

  private static string stId( STATS_SET stset ) {
    return stats_appid[(int)stset];
  }

  /// <summary>
  /// setからストリング参照して渡す
  /// </summary>
	public static void getAc( ACHIEVE_SET _ac ) {
    // Names already sent this run are skipped, so repeated calls for the same achievement cause no
    // further Steam traffic.
    if ( list_achieve.Contains( acId(_ac) ) ) { return; }
    list_achieve.Add( acId(_ac) );

    libGame.log( "getAchieve _ [" + acId(_ac) + "]" );

    libSteam.getAchievement( acId(_ac) );
    libSteam.sendStats();
	}

  /// <summary>
  /// クリア時にsendする
  /// </summary>
  public static void clearAcSend( int cl_all ) {

    libSteam.updStatsI(stId( STATS_SET.clear ),cl_all);
    libSteam.sendStats();

  }

  public static void resetAchievement() {
    libSteam.resetAchievement();
  }

}
