/*
 * Holds the game's leaderboard view. Scores are uploaded through libSteam to the board named by
 * ldBoardName. getData fills two static lists, the top entries and the entries around the current
 * user, which UI code then reads by index through the listGet accessors. The near download starts
 * only after the top download reports success, because libSteam keeps a single set of callbacks
 * and query state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public static class actRanking {

  private class rankD {

    public int rank = 3;
    public int score = 99;
    public string name = "aaa";
    public bool thisMe = false;

    public rankD( int _rank, int _score, string _name, bool _me ) {
      rank = _rank;
      score = _score;
      // A null display name is stored as an empty string, so the name accessors never return null.
      name = _name ?? "";
      thisMe = _me;
    }
  }

  static string ldBoardName = "Cleared_time";

  static List<rankD> top_rankd = new List<rankD>();
  static List<rankD> near_rankd = new List<rankD>();

  public static void init() {

  }

  public static string getMyName() {
    if ( libLang.nowJp() ) {
      return "じぶん";
    } else {
      return "me";
    }
  }

  /// <summary>
  /// 初めての送信：成功、２回め以降のダウンロード
  /// </summary>
  public static void sendScore( int score, UnityEngine.Events.UnityAction<bool> callback = null ) {

    libGame.log("send score = " + score.ToString() );
    libSteam.sendLdScore(ldBoardName, score, (bool result) => {
      if ( callback != null )callback(result);
    });

  }

  public static void getData( UnityEngine.Events.UnityAction<bool> callback, UnityEngine.Events.UnityAction sysErrorCallback = null ) {
    libGame.log("get ranking challenge");

    // Both lists are emptied first, so after a failed or partial fetch the accessors see only what
    // this call added.
    top_rankd.Clear();
    near_rankd.Clear();

    libSteam.getLdData_Top(ldBoardName, (int rank, string name, int score,bool _me) => {
      top_rankd.Add( new rankD(rank, score, name, _me) );
    }, (bool result) => {

      if ( result ) {

        libGame.log(" getData top. __next near_check");
        libSteam.getLdData_User(ldBoardName, (int rank, string name, int score,bool _me) => {
          near_rankd.Add( new rankD(rank, score, name, _me) );
        },(bool a)=>{
          libGame.log(" rank _near get" + a.ToString() );
          callback(true);
        });

      } else {

        callback(false);
      }

    });


  }

  public static int listGet_Top_Count() {
     return top_rankd.Count;
  }
  public static int listGet_Top_rank( int no ) {
     return top_rankd[no].rank;
  }
  public static int listGet_Top_score( int no ) {
     return top_rankd[no].score;
  }
  public static string listGet_Top_name( int no ) {
     return top_rankd[no].name;
  }
  public static bool listGet_Top_Me( int no ) {
    return top_rankd[no].thisMe;
  }

  public static int listGet_Near_Count() {
     return near_rankd.Count;
  }
  public static int listGet_Near_rank( int no ) {
     return near_rankd[no].rank;
  }
  public static int listGet_Near_score( int no ) {
     return near_rankd[no].score;
  }
  public static string listGet_Near_name( int no ) {
     return near_rankd[no].name;
  }
  public static bool listGet_Near_Me( int no ) {
     return near_rankd[no].thisMe;
  }

}
