/*
 * Gives one touch API for mouse and touch screens: in the mouse case (any platform other than
 * Android or iOS) the button number tno stands in for the touch index. GetPhase and GetPosition
 * read raw input, GetPositionEx and GetPositionU convert it into game coordinates through libGame
 * and CPoint, and touchCheck and touchCheckU test those coordinates against a rectangle. GetPhase
 * and GetDeltaPosition share bef_pos, the last mouse position.
 */
using UnityEngine;

public static class libTouch {
	public enum tpPhase
	{
		None = -1,
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}
		//ゲーム端末チェック
		static readonly bool isAndroid = (Application.platform == RuntimePlatform.Android);
		static readonly bool isIOS = (Application.platform == RuntimePlatform.IPhonePlayer);
		static readonly bool isMouse = (!isAndroid && !isIOS);	// エディタなら［マウス有効］

		// タッチ位置の変化を保持するベクトル
		//========
		// 前回のマウス位置
		//================
		static Vector3 bef_pos = new Vector3(0, 0, 0);
		///===============================
		/// タッチの状態を取得する
	//=================================
		// マウスのボタン番号
		// 0=左クリック、1=右クリック、2=中央クリック
		public static tpPhase GetPhase(int tno = 0)
		{
			if (isMouse)	// エディタのとき
			{
				// Only the press frame records bef_pos, so the first delta after a press is
				// measured from the press point.
				if (Input.GetMouseButtonDown(tno))	// マウスボタン押下？
				{
					bef_pos = Input.mousePosition;
					return tpPhase.Began;	// タッチ開始
				}
				else if (Input.GetMouseButton(tno))	// マウスボタン押下中？
				{
					// A held mouse button is always reported as Moved and never as Stationary.
					return tpPhase.Moved;	// タッチ移動中
				}
				else if (Input.GetMouseButtonUp(tno))	// マウスボタンを離した時？
				{
					return tpPhase.Ended;	// タッチ終了
				}
			}
			else if (Input.touchCount > tno)	// 実機
			{
				// The cast relies on Began through Canceled having the same order and values as
				// Unity's TouchPhase.
				return (tpPhase)Input.GetTouch(tno).phase;
			}
			return tpPhase.None;
		}
		///============
	    ///マウス位置の取得
		///============
	public static Vector3 GetMousePosition()
	{
		return Input.mousePosition;
	}
		///============
	    ///タッチ位置の取得スクリーン取得
		///============
		public static Vector3 GetPosition(int tno = 0)
		{
			if (isMouse) {	// エディタのとき
			
				// In the mouse case the position is returned only on a press, hold or release
				// frame; otherwise the result is Vector3.zero.
				if (GetPhase (tno) != tpPhase.None) {
					return Input.mousePosition;
				}
			} else if (Input.touchCount > tno) {	// 実機
				return Input.GetTouch (tno).position;
			}
			return Vector3.zero;
		}
		///=========
	    ///レートオーバー分　足しこみ付きタッチ位置の取得
		///===========
		public static Vector3 GetPositionEx(int tno = 0)
		{
			Vector3 vpos = GetPosition (tno);
			if (isMouse)	// エディタのとき
			{
				// Screen y grows upward, so it is turned into a top-down value (height minus y)
				// before the libGame offsets are added; the mouse path also scales by gm_aspect
				// and uses sc_height.
				return new Vector3(((float)libGame.gm_aspect * vpos.x )+libGame.pHL(), ((float)libGame.gm_aspect * (libGame.sc_height - vpos.y))+libGame.pHU());
			}
			return  new Vector3(vpos.x +libGame.pHL(), libGame.gm_height - vpos.y+ libGame.pHU());
		}
		///============
	    ///レートオーバー分　足しこみ&アンカー修正付きタッチ位置の取得
		///============
		public static Vector3 GetPositionU(int tno = 0)
		{
			Vector3 vpos = GetPositionEx (tno);
			return CPoint.vcenter(vpos.x,vpos.y);
		}
		/// <summary>
		/// タッチ移動量の取得
		/// Input.GetTouch(tno).deltaPosition with Mouse support.
		/// </summary>
		/// <param name="tno">Tno.　有効な配列は0開始</param>
		public static Vector3 GetDeltaPosition(int tno = 0)
		{
			if (isMouse)	// エディタのとき
			{
				
				// タッチが有効な時
				if (GetPhase (tno) != tpPhase.None) {
					Vector3 dpos = Input.mousePosition;
					Vector3 rpos = dpos - bef_pos;
					// Each call moves bef_pos forward, so a second call in the same frame returns
					// zero movement.
					bef_pos = dpos;
					return rpos;
				}

			}
			else if (Input.touchCount > tno)	// 実機
			{
				return Input.GetTouch(tno).deltaPosition;
			}
			return Vector3.zero;
		}
		///===================================
		/// タッチダウンかどうか
	///=========================
		public static bool touchDown(int tno = 0)
		{
			return GetPhase(tno) == tpPhase.Began;	// タッチ開始？
		}
		///=================================
		/// タッチしているかどうか
	//===============================
		public static bool touchOn(int tno = 0)
		{
			if (tpPhase.Moved == GetPhase(tno) || tpPhase.Stationary == GetPhase(tno)) return true;
			return false;
		}
		///===================================
		/// タッチ数
	//=========================
		public static int touchCount()
		{
			// In the mouse case 1 is returned whether or not a button is down.
			if (isMouse)
				return 1;
			else
		return Input.touchCount;
		}
		///===================================
		/// タッチ範囲判定
	//=========================
	public static bool touchCheck(CRect r,int tno = 0)
	{
		Vector3 pos = GetPositionEx(tno);
		// The rectangle is half-open: with r.x = 10 and r.w = 20, x = 10 hits and x = 30 misses.
		if (r.x <= pos.x && pos.x < r.x + r.w && r.y <= pos.y && pos.y < r.y + r.h)
		{
			return true;
		}
		return false;
	}
	//======================
	///レートオーバー分　足しこみ＆アンカー修正付きタッチ範囲判定
	//========================
	public static bool touchCheckU(CRect r,int tno = 0)
	{
		Vector3 pos = GetPositionU(tno);
		libGame.log ("tc" +r.x.ToString() +","+  r.y.ToString()+"," +r.w.ToString()  +","+r.h.ToString() +" zzz "+ pos.x.ToString()  +"," + pos.y.ToString() )  ;
		if (r.x <= pos.x && pos.x < r.x + r.w && r.y <= pos.y && pos.y < r.y + r.h)
		{
			return true;
		}
		return false;
	}

}
