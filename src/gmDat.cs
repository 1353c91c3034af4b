using UnityEngine;


/// <summary>
/// Game data and settings: the save slots behind libMngSave, the stage records and unlocks, and
/// the sound and input shortcuts the scenes call.
/// </summary>
public static class gmDat
{
	//=========================================
	// SE（ListAddressSEの並び）
	//=========================================
	public enum GMSE
	{
		m_back = 0,
		m_cursor,
		m_non,
		m_okn,
		m_oky,
		m_page,
		p_clear,
		p_effect_3x3,
		p_effect_all,
		p_effect_line,
		p_num_cursor,
		p_num_erase_sub,
		p_num_input_error,
		p_num_input_main,
		p_num_input_miss,
		p_num_input_sub,
		p_wheel_move,
		pi,
	}

	//=========================================
	// 隠し要素（順番に解放）
	//=========================================
	public enum SEC
	{
		none = 0,
		p1_efc2,
		p2_bgm2,
		p3_efc3,
		p4_all,
	}
	/// <summary>
	/// Cleared-stage counts that open SEC p1..p4 in turn; p4 needs every stage.
	/// </summary>
	static readonly int[] SEC_CLEAR_NUM = { 10, 30, 100, quesDat.QUES_ALL_NUM };
	static SEC sec_now = SEC.none;

	//=========================================
	// 実行中
	//=========================================
	public static int now_qno;
	public static int now_mode;
	public static bool first_act;

	public const int VOLUME_MAX = 10;
	public static readonly Vector2 BTN_LR_SIZE = new Vector2(128f, 128f);
	public static readonly Vector2 BTN_WIDTH_SIZE = new Vector2(320f, 64f);
	public const float SPD_PAGE_MOVE = 0.2f;

	//=========================================
	// セーブ番号
	//=========================================
	public const int OTHERD_BGM = 0;
	public const int OTHERD_SE = 1;
	public const int OTHERD_OPT_TIMER = 2;
	public const int OTHERD_OPT_EFC = 3;
	public const int OTHERD_OPT_BGM = 4;
	public const int OTHERD_SECRET = 5;

	public const int OTHERD_CONT_DATFLG = 10;
	public const int OTHERD_CONT_TIME = 11;
	public const int OTHERD_CONT_QNO = 12;
	public const int OTHERD_CONT_MODE = 13;
	public const int OTHERD_CONT_SELE_X = 14;
	public const int OTHERD_CONT_SELE_Y = 15;
	public const int OTHERD_CONT_SELE_NUM = 16;
	public const int OTHERD_CONT_MISSC = 17;
	public const int OTHERD_CONT_SETNUM = 18;
	public const int OTHERD_CONT_EFCPAT = 19;
	public const int OTHERD_CONT_NUM_QHINT = 20;
	public const int OTHERD_CONT_NUM_QSET = OTHERD_CONT_NUM_QHINT + quesDat.NMP_MAX;
	public const int OTHERD_CONT_NUM_QYYK = OTHERD_CONT_NUM_QSET + quesDat.NMP_MAX;
	public const int OTHERD_CONT_NUM_SELEN = OTHERD_CONT_NUM_QYYK + quesDat.NMP_MAX;

	/// <summary>
	/// Best clear time per stage in sixtieths; 0 = not cleared.
	/// </summary>
	public const int OTHERD_STG_TIME = 300;
	/// <summary>
	/// The saved array keeps this length, so it must not change between versions.
	/// </summary>
	public const int OTHERD_MAX = 4096;

	//=========================================
	// 初期化
	//=========================================
	public static void f_init()
	{
		libSingle<libMngSave>.Instance.dataInit(OTHERD_MAX);
		libSingle<libMngSave>.Instance.dataLoad((bool first) =>
		{
			if(first)
			{
				setDefault();
				libSingle<libMngSave>.Instance.dataSave();
			}
		});
	}

	static void setDefault()
	{
		otherdSet(OTHERD_BGM, 8);
		otherdSet(OTHERD_SE, 8);
		otherdSet(OTHERD_OPT_TIMER, 1);
	}

	public static int otherdGet(int ono)
	{
		return libSingle<libMngSave>.Instance.otherdGet(ono);
	}
	public static void otherdSet(int ono, int num)
	{
		libSingle<libMngSave>.Instance.otherdSet(ono, num);
	}

	//=========================================
	// サウンド
	//=========================================
	public static void sePush(GMSE se)
	{
		libSingle<libSound>.Instance.PlaySE((int)se);
	}

	/// <summary>
	/// false plays the menu track; true the play track chosen on the effect page, or a random
	/// unlocked one when the choice is 0.
	/// </summary>
	public static void bgmPush(bool game = true)
	{
		if(!game)
		{
			libSingle<libSound>.Instance.PlayBGM("bgm_menu", 0.9f);
			return;
		}
		int n = otherdGet(OTHERD_OPT_BGM) % 4;
		if(n == 0) { n = 1 + libGame.rand(secret_bgmOpenNum()); }
		libSingle<libSound>.Instance.PlayBGM("bgm_play" + n, 0.9f);
	}

	public static void soundVolumeChg()
	{
		libSingle<libSound>.Instance.volumeSet();
	}

	//=========================================
	// タイマー表示
	//=========================================
	public static bool timerPic_Flg()
	{
		return otherdGet(OTHERD_OPT_TIMER) != 0;
	}
	public static void timerPic_Chg()
	{
		otherdSet(OTHERD_OPT_TIMER, timerPic_Flg() ? 0 : 1);
	}

	//=========================================
	// 入力
	//=========================================
	public static bool nowTouchUI()
	{
		return libTouch.touchDown(0) || libTouch.touchOn(0);
	}

	/// <summary>
	/// A pad button or a key was pressed this frame.
	/// </summary>
	public static bool nowController()
	{
		for(libCon.PadBtn b = libCon.PadBtn.LEFT; b < libCon.PadBtn.max; b++)
		{
			if(libSingle<libCon>.Instance.getBtnDown(b)) { return true; }
		}
		for(int i = 0; i <= 9; i++)
		{
			if(libSingle<libCon>.Instance.getBtnDown_NumKeyboard(i)) { return true; }
		}
		return false;
	}

	public static bool langJp()
	{
		return libLang.nowJp();
	}

	//=========================================
	// ステージ
	//=========================================
	public static void quesNoSet(int qno)
	{
		now_qno = qno;
		now_mode = qno / (quesDat.QUES_ALL_NUM / quesDat.MODE_MAX);
	}
	public static void nextChallengeSet(int qno)
	{
		quesNoSet((qno + 1) % quesDat.QUES_ALL_NUM);
	}

	//=========================================
	// コンテニュー
	//=========================================
	public static bool contFlg()
	{
		return otherdGet(OTHERD_CONT_DATFLG) != 0;
	}
	public static int contStg()
	{
		return otherdGet(OTHERD_CONT_QNO);
	}
	public static void contDel()
	{
		otherdSet(OTHERD_CONT_DATFLG, 0);
	}

	//=========================================
	// 記録
	//=========================================
	/// <summary>
	/// The best time as ManagerGame.picTime draws one: minutes*1000 + seconds*10 + tenths; 0 while
	/// not cleared.
	/// </summary>
	public static int get_StgTime(int qno)
	{
		int cnt = otherdGet(OTHERD_STG_TIME + qno);
		if(cnt == 0) { return 0; }
		int font_time = (cnt/60/60%100)*1000 + (cnt/60%60)*10 + cnt%60*10/60;
		return System.Math.Max(1, font_time);
	}

	public static int get_QuesClearNum()
	{
		int num = 0;
		for(int q = 0; q < quesDat.QUES_ALL_NUM; q++)
		{
			if(otherdGet(OTHERD_STG_TIME + q) > 0) { num++; }
		}
		return num;
	}

	/// <summary>
	/// Keeps the best time of qno and tells whether this one is a new record; sends the clear
	/// count and the time to Steam.
	/// </summary>
	public static bool endPush(int time, int qno)
	{
		int old = otherdGet(OTHERD_STG_TIME + qno);
		bool rec = (old == 0 || time < old);
		if(rec) { otherdSet(OTHERD_STG_TIME + qno, System.Math.Max(1, time)); }

		int cl_all = get_QuesClearNum();
		actAchieve.clearAcSend(cl_all);
		for(actAchieve.ACHIEVE_SET ac = 0; ac < actAchieve.ACHIEVE_SET.max; ac++)
		{
			// The names carry their threshold: Clear30 opens at 30 clears.
			if(cl_all >= int.Parse(ac.ToString().Substring("Clear".Length))) { actAchieve.getAc(ac); }
		}
		actRanking.sendScore(time);

		// Each unlock opens once, in order, as clears add up; it is kept by the save that follows.
		sec_now = SEC.none;
		int lv = otherdGet(OTHERD_SECRET);
		if(lv < SEC_CLEAR_NUM.Length && cl_all >= SEC_CLEAR_NUM[lv])
		{
			otherdSet(OTHERD_SECRET, lv + 1);
			sec_now = (SEC)(lv + 1);
		}
		return rec;
	}

	/// <summary>
	/// The unlock that the last endPush earned.
	/// </summary>
	public static SEC secret_chk()
	{
		return sec_now;
	}

	public static int secret_effectOpenNum()
	{
		int lv = otherdGet(OTHERD_SECRET);
		return 1 + (lv >= (int)SEC.p1_efc2 ? 1 : 0) + (lv >= (int)SEC.p3_efc3 ? 1 : 0);
	}
	public static int secret_bgmOpenNum()
	{
		int lv = otherdGet(OTHERD_SECRET);
		return 1 + (lv >= (int)SEC.p2_bgm2 ? 1 : 0) + (lv >= (int)SEC.p4_all ? 1 : 0);
	}
}
