/*
 * Runs one play session of a 9x9 number-placement puzzle. startEx builds the board state, either
 * fresh from the question data or restored from the continue slots, and binds the scene objects.
 * After that, updateEx runs each frame: it advances the timer, ages pooled particle effects and
 * hands control to the handler for now_state. The board lives in 81-entry arrays indexed x+y*9:
 * gm_qhint marks given cells, gm_qset holds placed digits (0 when empty) and gm_qyyk holds a memo
 * bitmask (bit n for digit n+1). gm_sln marks which digits 1..9 are still needed. Touch, pad,
 * wheel and number-key input all go through the key* methods, which change these arrays and then
 * call the pic* methods to redraw. State handling pauses until each picEfcAct_Add has been matched
 * by a picEfcAct_Del.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ManagerGame : gmManager
{
	[SerializeField] GameObject			prefab_col_input;
	[SerializeField] GameObject			prefab_col_miss;
	[SerializeField] GameObject			prefab_col_effect;
	/// <summary>
	/// One prefab per background pattern: index 0..2 follows push_efc_pattern, and index 3 is
	/// forced for clear sweeps (see picEfc_Efc).
	/// </summary>
	[SerializeField] GameObject[]		prefab_ptcl_effect=new GameObject[4];
	/// <summary>
	/// Size of the pool of timed particle objects kept by ptcl_Push and aged by ptcl_loop.
	/// </summary>
	const int		EFC_STOCK_ALLNUM=36;
	/// <summary>
	/// Parallel slots: a slot is free while its time is 0 or below; startEx sets every slot to -1
	/// before the first frame.
	/// </summary>
	GameObject []	efc_stock_obj=new GameObject[EFC_STOCK_ALLNUM];
	float []		efc_stock_timef=new float[EFC_STOCK_ALLNUM];
	[SerializeField] Transform		objefc_trans;
	[SerializeField] GameObject		objefc_clear;
	[SerializeField] GameObject		objefc_3x3;
	[SerializeField] GameObject		objefc_line;
	[SerializeField] GameObject		objefc_all;
	[SerializeField] GameObject		obj_bg_main;
	[SerializeField] GameObject		obj_bg_miss;
	[SerializeField, EnumListLabel(typeof(libLang.LANG)),] GameObject[] objlang_playbody;
	[SerializeField] GameObject		scene_obj_play;
	[SerializeField, Header("scene_play_result_notimer _ attach"),]GameObject		scene_obj_result;
	[SerializeField, Header("scebe_menu_playmenu _ attach"),]	GameObject		scene_obj_pause;
	[SerializeField, Header("scene_menu_controller _ attach"),]	GameObject		scene_obj_controller;
	[SerializeField] GameObject		obj_touch_numbtn;
	[SerializeField] GameObject		obj_touch_numgrp;
	[SerializeField] GameObject		obj_sele_cursor;
	[SerializeField] GameObject		obj_play_start;
	[SerializeField] GameObject		obj_miss_effect;
	[SerializeField] GameObject		obj_ope_info;
	[SerializeField] GameObject		obj_ope_clear;
	[SerializeField] GameObject		obj_wheel_numgroup;
	[SerializeField] GameObject		obj_wheel_frame;
	[SerializeField] GameObject		obj_pause_body;
	[SerializeField] GameObject		obj_pcont_body;
	[SerializeField] GameObject		obj_pcont_line;
	/// <summary>
	/// Effect codes dispatched by efcPush. 1..4 flash a row, column, 3x3 block or all cells of one
	/// digit, 10..13 are miss/conflict flashes, and 20..25 are clear sweeps. setCheck passes the
	/// literals 1..4, which equal EFCP_W..EFCP_NUM. stateClwait reuses EFCP_MISS as a marker value
	/// for gm_clear.
	/// </summary>
	const int		EFCP_NO=0;
	const int		EFCP_W=1;
	const int		EFCP_H=2;
	const int		EFCP_SQ=3;
	const int		EFCP_NUM=4;
	const int		EFCP_MISS=10;
	const int		EFCP_MN_MISS=11;
	const int		EFCP_PUSH=12;
	const int		EFCP_THIS=13;
	const int		EFCP_CLEAR_IN=20;
	const int		EFCP_CLEAR_OUT=21;
	const int		EFCP_CLEAR_L=22;
	const int		EFCP_CLEAR_R=23;
	const int		EFCP_CLEAR_U=24;
	const int		EFCP_CLEAR_D=25;
	const int		EFCP_MAX=26;
	GMST now_state;
	/// <summary>
	/// first moves to start on the first unblocked frame; start waits for the opening animation's
	/// end callback to switch to gameloop. Neither start nor the *_wait states has a handler in
	/// updateEx, so they only end through callbacks.
	/// </summary>
	enum GMST
	{
		start,
		gameloop,
		cl_wait,clear,result,
		p_wait,pause,p_cont,
		first,
	};
	/// <summary>
	/// Delay in seconds between a menu/pause input and the start of its transition animation.
	/// </summary>
	const float			NOBTN_WAIT_SPEED=0.2f;
	/// <summary>
	/// Seconds per step in staggered cell effects; step counts come from picPush_Efc9 and
	/// picPush_EfcClear.
	/// </summary>
	float efc_delay_speed=0.08f;
	/// <summary>
	/// Indexes into obj_btn_set; g_* buttons belong to play, r_* to the result screen, p_* to
	/// pause, c_* to the controller screen.
	/// </summary>
	enum GAME_BTN
	{
		none=-1,
		left,right,result,
		next_play,stage_select,
		p_retry,p_stage,p_cont,
		g_ope_a,g_ope_b,g_ope_y,g_ope_pm,
		r_ope_a,
		p_ope_a,p_ope_b,c_ope_b,
		max,
	};
	[SerializeField, EnumListLabel(typeof(GAME_BTN)),] GameObject[] obj_btn_set=new GameObject[(int)GAME_BTN.max];
	[SerializeField] GameObject[]	obj_time_font=new GameObject[5];		//時間表示用
	[SerializeField] GameObject[]	obj_miss_time=new GameObject[3];		//時間表示用
	[SerializeField] GameObject[]	obj_num_efc=new GameObject[81];		//色変更
	[SerializeField] GameObject[]	obj_num_col_s1=new GameObject[81];	//色変更
	[SerializeField] GameObject[]	obj_num_col_s2=new GameObject[81];	//色変更
	[SerializeField] GameObject[]	obj_num_col_cur=new GameObject[81];	//色変更
	[SerializeField] GameObject[]	obj_main_num=new GameObject[81];	//数字
	/// <summary>
	/// Memo digit objects, nine per cell: cell pos, digit index b (0..8) lives at pos*9+b.
	/// </summary>
	[SerializeField] GameObject[]	obj_sub_num=new GameObject[729];	//小数字
	[SerializeField] GameObject[]	obj_wheel_parts=new GameObject[9];
	[SerializeField] GameObject[]	obj_wheel_pnum=new GameObject[9];
	[SerializeField] GameObject[]	obj_wheel_numset=new GameObject[9];
	/// <summary>
	/// Colours packed as 0xRRGGBB and unpacked by picSNumCol; the selected colour gives red 1.0,
	/// green 70/255, blue 0.
	/// </summary>
	const int	SUBNUM_SELE_COLOR=0xff4600;
	const int	SUBNUM_NON_COLOR=0x000000;
	/// <summary>
	/// Count of running blocking animations; updateEx skips every state handler while it is above
	/// zero.
	/// </summary>
	int			anim_effect_count=0;
	/// <summary>
	/// Number of non-given cells at the start of the puzzle; picBgefc divides by it to get the
	/// remaining percentage.
	/// </summary>
	int				push_rest_num;
	/// <summary>
	/// Background pattern 0..3 chosen by picBgefc, also used to pick the particle prefab for cell
	/// flashes.
	/// </summary>
	int				push_efc_pattern;
	/// <summary>
	/// Capped at 5 in setMiss, so the time penalty stops growing after the fifth miss.
	/// </summary>
	int				miss_count;
	/// <summary>
	/// Elapsed play time, advanced only in gameloop and clamped to quesDat.GTIME_MAX; miss
	/// penalties are added to it directly.
	/// </summary>
	float			gm_timef;
	/// <summary>
	/// 0 while playing. On a full board it is set to 1..6 to choose the clear sweep, then to
	/// EFCP_MISS once stateClwait has started, so that the clear sequence runs only once.
	/// </summary>
	int				gm_clear;
	/// <summary>
	/// True for given cells; they are filled at the start, never counted in push_rest_num and drawn
	/// dimmed on the result board.
	/// </summary>
	bool[]			gm_qhint=new bool[81];	//ゲーム用問題フラグ
	int[]			gm_qset=new int[81];	//ゲーム用指定済み番号
	/// <summary>
	/// Bit n set means digit n+1 is written as a memo in that cell; the value is always 0 in a
	/// filled cell.
	/// </summary>
	int[]			gm_qyyk=new int[81];	//ゲーム用メモ
	/// <summary>
	/// True while digit index n still has unfilled cells; it gates digit selection, the wheel and
	/// the arrow buttons.
	/// </summary>
	bool[]			gm_sln=new bool[9];		//まだどっかで使われていないよ
	public gmQuesXml		ques_data;
	/// <summary>
	/// Cursor column and row, each kept in 0..8 by keyChgCursor's wrap.
	/// </summary>
	int			sele_px;
	int			sele_py;
	/// <summary>
	/// Currently selected digit, 1..9; code indexing gm_sln or memo bits subtracts 1.
	/// </summary>
	int			sele_pushnum=1;	//押す数字
	/// <summary>
	/// In touch mode, tapping the cursor cell places a digit when true and toggles a memo when
	/// false.
	/// </summary>
	bool		touch_setnum_main=true;
	bool		touch_now_mode;	//今タッチモード中です
	/// <summary>
	/// Picks one of three no-timer messages once per session; resultInit shows the same one again.
	/// </summary>
	int notimer_rand;
	public override void startEx()
	{
		init("ui_Canvas");
		libGame.log("start");

		// The continue data must be loaded before initdat and obj_init, because both read
		// gmDat.now_qno and the restored board arrays.
		bool cont_flg=gmDat.contFlg();
		//continue確認
		if(cont_flg)
		{
			continue_load();
		}
		initdat(cont_flg);
		obj_init(cont_flg);
		efc_init();
		if(cont_flg)
		{
			// Redrawing the timer and board has to wait until obj_init has bound the objects these
			// calls use.
			picTime();
			obj_Restart();
		}

		for(int ii=0;ii<EFC_STOCK_ALLNUM;ii++)
			efc_stock_timef[ii]=-1;
	}
	void initdat(bool c_flg=false)
	{
		// The question is fetched in both paths; on continue only the answer and layout are taken
		// from it, since the board arrays were already restored.
		ques_data=libSingle<canvasField>.Instance.getQues(gmDat.now_qno);	//問題データ取得
		if(!c_flg)
		{
			for(int ii=0;ii<81;ii++)
			{
				// A question cell with hint above 0 counts as given.
				gm_qhint[ii]=ques_data.hint[ii]>0;
			}
			//押すのはあと何個かな？
			push_rest_num=0;
			push_efc_pattern=0;
			int[]	night_num=new int[9];
			for(int nn=0;nn<81;nn++)
			{
				// Given cells start filled with their answer, others empty; memos always start
				// cleared.
				gm_qset[nn]=gm_qhint[nn]?ques_data.answer[nn]:0;
				gm_qyyk[nn]=0;

				if(!gm_qhint[nn])
				{
					// Counts empty cells per digit; answers are 1..9, hence the -1. For example,
					// three empty cells whose answer is 5 give night_num[4]==3.
					night_num[ques_data.answer[nn]-1]++;
					push_rest_num++;
				}
			}
			for(int nn=0;nn<9;nn++)
			{
				//誰か使っているかい？
				gm_sln[nn]=night_num[nn]>0;
			}
			chgState(GMST.first);
		}
		else
		{
			chgState(GMST.first);
		}
		// gm_clear is reset on both paths so that a restored session can clear again.
		gm_clear=0;
		gmDat.bgmPush();
	}
	void obj_init(bool c_flg=false)
	{
		//言語に依存しないオブジェクトをリストから削除する
		for(int ll=0; ll<objlang_playbody.Length;ll++)
		{
			// Only the body for the current language is kept; the others are destroyed before any
			// lookups run.
			if(ll!=(int)libLang.getLang())
				Destroy(objlang_playbody[ll]);
		}
		//不要な言語オブジェクトを削除した状態でplaybodyのオブジェクトをいれておく
		scene_obj_play=objlang_playbody[(int)libLang.getLang()];

		//表示物関係
		Transform sTrans=libSprite.searchObj("bg_Canvas").transform;
		obj_bg_main=libSprite.searchObj("play_bg_loop",sTrans);
		obj_bg_miss=libSprite.searchObj("play_bg_miss",sTrans);

		Transform gTrans=scene_obj_play.transform;
		obj_btn_set[(int)GAME_BTN.left]=libSprite.searchObj("btn_arrow_left",scene_obj_play.transform);
		obj_btn_set[(int)GAME_BTN.right]=libSprite.searchObj("btn_arrow_right",scene_obj_play.transform);
		obj_btn_set[(int)GAME_BTN.result]=libSprite.searchObj("btn_result",scene_obj_play.transform);
		obj_sele_cursor=libSprite.searchObj("play_cursor",scene_obj_play.transform);

		GameObject []	block_list=new GameObject[9];
		for(int ii=0;ii<9;ii++)
		{
			block_list[ii]=libSprite.searchObj("block3x3_"+(ii+1).ToString(), gTrans);
		}
		// Each cell (xx,yy) is found in block xx/3+yy/3*3 at slot xx%3+yy%3*3+1. For example, cell
		// (4,7) is block index 7 ("block3x3_8") and slot 5.
		for(int yy=0;yy<9;yy++)for(int xx=0;xx<9;xx++)
		{
			int num_no=xx+yy*9;
			//親3x3
			GameObject p_block=block_list[xx/3+yy/3*3];
			//自分
			GameObject obj_my=libSprite.searchObj("block_group_"+(xx%3+yy%3*3+1).ToString(), p_block.transform);
			GameObject obj_mnum=libSprite.searchObj("num_main_group", obj_my.transform);
			// Cells already filled (given, or restored) show their digit at once.
			if(gm_qset[num_no]>0)
			{
				picMNumImg(obj_mnum, gm_qset[num_no]-1);
				libAnim.setBool(obj_mnum, "b_input", true);
			}
			obj_main_num[num_no]=obj_mnum;
			obj_num_efc[num_no]		=libSprite.searchObj("color_group", obj_my.transform);
			obj_num_col_s1[num_no]	=libSprite.searchObj("color_select1", obj_my.transform);
			obj_num_col_s2[num_no]	=libSprite.searchObj("color_select2", obj_my.transform);
			obj_num_col_cur[num_no]	=libSprite.searchObj("color_cursor", obj_my.transform);
			GameObject obj_sg=libSprite.searchObj("num_sub_group", obj_my.transform);
			for(int nn=0;nn<9;nn++)
			{
				obj_sub_num[num_no*9+nn]=libSprite.searchObj("num_"+(nn+1).ToString(), obj_sg.transform);
				// All memo digits start hidden; picNumAll shows the restored ones again on
				// continue.
				obj_sub_num[num_no*9+nn].SetActive(false);
			}
		}
		//キーホイール関係
		Transform wTrans=libSprite.searchObj("wheel_group",gTrans).transform;
		for(int ii=0;ii<9;ii++)
		{
			obj_wheel_parts[ii]=libSprite.searchObj("wheel_parts_"+(ii+1).ToString(), wTrans);
			obj_wheel_pnum[ii]=libSprite.searchObj("num", obj_wheel_parts[ii].transform);
			obj_wheel_numset[ii]=libSprite.searchObj("wheel_select_num_"+(ii+1).ToString(), wTrans);
		}
		obj_wheel_numgroup=libSprite.searchObj("num_group",wTrans);
		obj_wheel_frame=libSprite.searchObj("wheel_select_frame_group", wTrans);

		//モード
		Transform mTrans=libSprite.searchObj("mode_group",gTrans).transform;
		libSprite.searchObj("mode_easy",mTrans).SetActive(gmDat.now_mode==0);
		libSprite.searchObj("mode_normal",mTrans).SetActive(gmDat.now_mode==1);
		libSprite.searchObj("mode_hard",mTrans).SetActive(gmDat.now_mode==2);

		//ステージ番号
		Transform fTrans=libSprite.searchObj("stage_font",gTrans).transform;
		// Draws now_qno+1 as three digits, lowest first. For now_qno 41 the value is 42: font_1
		// gets 2, font_2 gets 4 and font_3 gets 0, each as image index 112 plus the digit.
		for(int ii=0, sss=1;ii<3;ii++)
		{
			libSingle<canvasField>.Instance.chgImg(libSprite.searchObj("font_"+(ii+1).ToString(), fTrans), 112+(gmDat.now_qno+1)/sss%10);
			sss*=10;
		}
		//クリアタイム
		fTrans=libSprite.searchObj("timer_font",gTrans).transform;
		for(int ii=0;ii<5;ii++)
		{
			obj_time_font[ii]=libSprite.searchObj("font_"+(ii+1).ToString(), fTrans);
		}
		// With the timer hidden, one of three messages is shown instead; only notimer_rand values
		// 0, 1 and 2 show one.
		if(!gmDat.timerPic_Flg())
		{
			fTrans.gameObject.SetActive(false);
			//set時のメッセージ
			notimer_rand=libGame.rand(3);
			fTrans=libSprite.searchObj("notimer_group",gTrans).transform;
			if(notimer_rand==0)
				libSprite.searchObj("notimer1",fTrans).SetActive(true);
			if(notimer_rand==1)
				libSprite.searchObj("notimer2",fTrans).SetActive(true);
			if(notimer_rand==2)
				libSprite.searchObj("notimer3",fTrans).SetActive(true);
		}
		//miss時の時間表示演出
		obj_miss_effect=libSprite.searchObj("play_timer_miss",scene_obj_play.transform);
		for(int ii=0;ii<3;ii++)
		{
			obj_miss_time[ii]=libSprite.searchObj("font_"+(ii+1).ToString(), obj_miss_effect.transform);
		}
		//クリア演出表示
		obj_ope_clear=libSprite.searchObj("operation_clear",gTrans);
		obj_ope_clear.SetActive(false);
		//操作説明
		obj_ope_info=libSprite.searchObj("operation_language",gTrans);
		GameObject ope_b=obj_ope_info;
		obj_btn_set[(int)GAME_BTN.g_ope_a]=libSprite.searchObj("ope_play_a",ope_b.transform);
		obj_btn_set[(int)GAME_BTN.g_ope_b]=libSprite.searchObj("ope_play_b",ope_b.transform);
		obj_btn_set[(int)GAME_BTN.g_ope_y]=libSprite.searchObj("ope_play_y",ope_b.transform);
		obj_btn_set[(int)GAME_BTN.g_ope_pm]=libSprite.searchObj("ope_play_minus",ope_b.transform);

		obj_play_start=libSprite.searchObj("play_start", scene_obj_play.transform);
		obj_play_start.SetActive(true);
		// The start animation is frozen at speed 0 until updateEx, in state first, sets it to 1.
		obj_play_start.GetComponent<Animator>().speed=0;
		// The end callback of the start animation is what moves play into gameloop and shows the
		// cursor.
		obj_play_start.AddComponent<Obj_endact>().pushAct(()=>
		{
			obj_sele_cursor.SetActive(true);
			chgState(GMST.gameloop);
		},true,"end");
		//touchback
		touch_now_mode=false;	//touchモードではない
		touch_setnum_main=true;	//touch数字をセットする(false:メモ書き)
		obj_touch_numbtn=libSprite.searchObj("btn_touch_set",scene_obj_play.transform);
		obj_touch_numgrp=libSprite.searchObj("btn_touch_group",obj_touch_numbtn.transform);
		obj_touch_numbtn.SetActive(false);

		// Colliders are added so the touch checks in stateGameloop can hit cells, wheel numerals
		// and buttons.
		for(int ii=0;ii<81;ii++)
		{
			libSprite.setCollider(obj_main_num[ii],new Vector2(64,64));
		}
		for(int ii=0;ii<9;ii++)
		{
			obj_wheel_pnum[ii].AddComponent<CircleCollider2D>().radius=50;
		}
		libSprite.setCollider(obj_btn_set[(int)GAME_BTN.left],gmDat.BTN_LR_SIZE);
		libSprite.setCollider(obj_btn_set[(int)GAME_BTN.right],gmDat.BTN_LR_SIZE);
		libSprite.setCollider(obj_btn_set[(int)GAME_BTN.result],new Vector2(160,160));
		libSprite.setCollider(obj_touch_numbtn,new Vector2(256,64));
		libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.g_ope_a]);
		libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.g_ope_b]);
		libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.g_ope_y]);
		libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.g_ope_pm]);

		// Initial wheel rotation and cursor place; bef defaults to -1, so no previous cell
		// highlight is cleared.
		picWheelSet();
		picCursor();
	}

	/// <summary>
	/// ポーズからのリスタート
	/// </summary>
	void obj_Restart()
	{
		picNumAll();			//数字を打ってる
		picWheelSet();			//ホイールを動かす
		picCursor(-1);			//カーソル配置
		picBgefc();				//バックグランドエフェクト
	}
	void efc_init()
	{
		Transform efcTrans=libSprite.searchObj("effect_back").transform;
		objefc_clear=libSprite.searchObj("effect_common_clear",efcTrans);
		// The effect option is reduced mod 4; 0 means a random set among the unlocked ones,
		// starting at 1.
		int efc_no=gmDat.otherdGet(gmDat.OTHERD_OPT_EFC)%4;
		if(efc_no==0)		//ランダム
		{
			efc_no=1+libGame.rand(gmDat.secret_effectOpenNum());
		}
		// Each case binds a circle root and its 3x3, line and all-digit particle templates, which
		// picParticleEfc_* clone.
		switch(efc_no)
		{
			case 1 :
				objefc_trans=libSprite.searchObj("effect1_circle",efcTrans).transform;
				objefc_3x3=libSprite.searchObj("effect_1_3x3",objefc_trans);
				objefc_line=libSprite.searchObj("effect_1_line",objefc_trans);
				objefc_all=libSprite.searchObj("effect_1_all" ,objefc_trans);
				break;
			case 2 :
				objefc_trans=libSprite.searchObj("effect2_circle",efcTrans).transform;
				objefc_3x3=libSprite.searchObj("effect_2_3x3",objefc_trans);
				objefc_line=libSprite.searchObj("effect_2_line",objefc_trans);
				objefc_all=libSprite.searchObj("effect_2_all" ,objefc_trans);
				break;
			case 3 :
				objefc_trans=libSprite.searchObj("effect3_circle_a-gairu",efcTrans).transform;
				objefc_3x3=libSprite.searchObj("effect_3_3x3",objefc_trans);
				objefc_line=libSprite.searchObj("effect_3_line",objefc_trans);
				objefc_all=libSprite.searchObj("effect_3_all" ,objefc_trans);
				break;
		}
		objefc_trans.gameObject.SetActive(true);
	}

	/// <summary>
	/// state変更関数
	/// </summary>
	void chgState(GMST next_st)
	{
		libGame.log("state change "+now_state.ToString()+" -> "+next_st.ToString());
		now_state=next_st;
	}

	/// <summary>
	/// 途中からのロード
	/// </summary>
	void continue_load()
	{
		// Each field is read from the same slot that continue_save writes, so the two methods must
		// be changed together.
		gm_timef=libGame.IntToDelta(gmDat.otherdGet(gmDat.OTHERD_CONT_TIME));
		gmDat.now_qno=gmDat.otherdGet(gmDat.OTHERD_CONT_QNO);
		gmDat.now_mode=gmDat.otherdGet(gmDat.OTHERD_CONT_MODE);
		sele_px=gmDat.otherdGet(gmDat.OTHERD_CONT_SELE_X);
		sele_py=gmDat.otherdGet(gmDat.OTHERD_CONT_SELE_Y);
		sele_pushnum=gmDat.otherdGet(gmDat.OTHERD_CONT_SELE_NUM);
		miss_count=gmDat.otherdGet(gmDat.OTHERD_CONT_MISSC);
		push_rest_num=gmDat.otherdGet(gmDat.OTHERD_CONT_SETNUM);
		push_efc_pattern=gmDat.otherdGet(gmDat.OTHERD_CONT_EFCPAT);
		for(int ii=0;ii<81;ii++)
		{
			gm_qhint[ii]=gmDat.otherdGet(gmDat.OTHERD_CONT_NUM_QHINT+ii)>0;
			gm_qset[ii]=gmDat.otherdGet(gmDat.OTHERD_CONT_NUM_QSET+ii);
			gm_qyyk[ii]=gmDat.otherdGet(gmDat.OTHERD_CONT_NUM_QYYK+ii);
		}
		for(int ii=0;ii<9;ii++)
		{
			gm_sln[ii]=gmDat.otherdGet(gmDat.OTHERD_CONT_NUM_SELEN+ii)>0;
		}
		//選択数字は本当に選ぶことができるのか？
		if(!gm_sln[sele_pushnum-1])
		{
			do
			{
				sele_pushnum++;
				if(sele_pushnum>9)
					sele_pushnum=1;
				if(sele_pushnum<1)
					sele_pushnum=9;
			}while(!gm_sln[sele_pushnum-1]);
		}
	}
	/// <summary>
	/// Called from the pause flow before the save popup, so leaving from pause can resume this
	/// exact board.
	/// </summary>
	void continue_save()
	{
		libGame.log("continue_save");
		// The data flag is set along with the state values; retry and clear remove the continue
		// data through gmDat.contDel.
		gmDat.otherdSet(gmDat.OTHERD_CONT_DATFLG,1);
		gmDat.otherdSet(gmDat.OTHERD_CONT_TIME,libGame.DeltaToInt(gm_timef));
		gmDat.otherdSet(gmDat.OTHERD_CONT_QNO,gmDat.now_qno);
		gmDat.otherdSet(gmDat.OTHERD_CONT_MODE,gmDat.now_mode);
		gmDat.otherdSet(gmDat.OTHERD_CONT_SELE_X,sele_px);
		gmDat.otherdSet(gmDat.OTHERD_CONT_SELE_Y,sele_py);
		gmDat.otherdSet(gmDat.OTHERD_CONT_SELE_NUM,sele_pushnum);
		gmDat.otherdSet(gmDat.OTHERD_CONT_MISSC,miss_count);
		gmDat.otherdSet(gmDat.OTHERD_CONT_SETNUM,push_rest_num);
		gmDat.otherdSet(gmDat.OTHERD_CONT_EFCPAT,push_efc_pattern);
		for(int ii=0;ii<81;ii++)
		{
			gmDat.otherdSet(gmDat.OTHERD_CONT_NUM_QHINT+ii,gm_qhint[ii]?1:0);
			gmDat.otherdSet(gmDat.OTHERD_CONT_NUM_QSET+ii,gm_qset[ii]);
			gmDat.otherdSet(gmDat.OTHERD_CONT_NUM_QYYK+ii,gm_qyyk[ii]);
		}
		for(int ii=0;ii<9;ii++)
		{
			gmDat.otherdSet(gmDat.OTHERD_CONT_NUM_SELEN+ii,gm_sln[ii]?1:0);
		}
	}

	/// <summary>
	/// 番号から座標を取得するよー
	/// </summary>
	CPoint numPos(int n)
	{
		return new CPoint(-284+(n%9)*68+(n%9)/3*12,300-(n/9)*68-(n/9)/3*12);
	}
	//x_pos,y_posから番号を求めるよー
	CPoint numPos(int x,int y)
	{
		return numPos(quesDat.NMP_POS(x,y));
	}

	//残っているメニューの数はいくつかしら？
	int chkMiniRest()
	{
		int retu=0;
		for(int nn=0;nn<9;nn++)
			if(gm_sln[nn])retu++;
		return retu;
	}
	/// <summary>
	/// 3x3の仕分け
	/// </summary>
	int			chkSq(int pos,int p)
	{
		return (pos%9)/3*3+(pos/9)/3*27+(p%3)+(p/3)*9;
	}
	//3x3の中に何が入っていますか？
	int			numSq(int pos,int num)
	{
		for(int nn=0;nn<9;nn++)
			if(gm_qset[chkSq(pos,nn)]==num)
				return nn;
		return -1;
	}
	//この数字はチェック済みです
	void yykDel(int pos,int num)
	{
		if((gm_qyyk[pos]&(1<<num))>0)
			gm_qyyk[pos]^=(1<<num);
		picSNumSet(pos);
	}
	/// <summary>
	/// num is 0-based and compared with placed values as num+1. With efc, every conflicting cell in
	/// the row, column and block is flashed before returning false. Without efc it returns at the
	/// first conflict. The memo bit is set only when no placed digit conflicts.
	/// </summary>
	bool yykPush(int pos,int num,bool efc=true)
	{
		//1 vertical check
		bool ng_flg=false;
		// This first pass scans the nine cells of pos's row, from pos/9*9 on.
		for(int nn=0;nn<9;nn++)
		{
			if(gm_qset[(pos/9*9)+nn]==num+1)
			{
			
				if(efc)
				{
					efcPush(EFCP_THIS,pos/9*9+nn,num+1);
				}
				else
				{
					return false;
				}
				ng_flg=true;
			}
		}
		//2 Horizontal check
		for(int nn=0;nn<9;nn++)
		{
			// This pass scans pos's column, stepping by 9 from pos%9.
			if(gm_qset[(pos%9)+(nn*9)]==num+1)
			{
				if(efc)
				{
					efcPush(EFCP_THIS,pos%9+nn*9,num+1);
				}
				else
				{
					return false;
				}
				ng_flg=true;
			}
		}
		//3 3x3 check
		int n_pos=numSq(pos,num+1);
		if(n_pos!=-1)
		{
			if(efc)
			{
				efcPush(EFCP_THIS,chkSq(pos,n_pos),num+1);
			}
			else
			{
				return false;
			}
			ng_flg=true;
		}
		if(ng_flg)
		{
			return false;
		}
		gm_qyyk[pos]|=1<<num;
		return true;
	}
	/// <summary>
	/// エフェクト用重複しない番号
	/// </summary>
	void rand9(int n1)
	{	
		rn[n1]=0;
		for(int ii=0;ii<9;ii++)
		{
			if(n1!=ii)
			{
				rn[ii]=libGame.rand(8)+1;
				//一致してないかどうかだよ
				for(int jj=ii-1;jj>=0;jj--)
				{
					if(rn[ii]==rn[jj])
					{
						ii--;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// num carries the digit for EFCP_NUM, EFCP_MISS and EFCP_THIS's callers, and is ignored by the
	/// other effects.
	/// </summary>
	void efcPush(int pat,int pos,int num=0)
	{
		switch(pat)
		{
			case EFCP_W:case EFCP_H:case EFCP_SQ:case EFCP_NUM:
				picPush_Efc9(pat,pos,num);
				break;
			case EFCP_PUSH:
				picEfc_Push(pos);
				break;
			case EFCP_MN_MISS:
				picEfc_BgMiss(pos);
				break;
			case EFCP_MISS:
				picEfc_Miss(pos,num);
				break;
			case EFCP_THIS:
				picEfc_This(pos);
				break;

			case EFCP_CLEAR_IN:
			case EFCP_CLEAR_OUT:
			case EFCP_CLEAR_L:case EFCP_CLEAR_R:
			case EFCP_CLEAR_U:case EFCP_CLEAR_D:
				picPush_EfcClear(pat,pos,num);
                break;
		}
	}

	/// <summary>
	/// 数字を打ってる
	/// </summary>
	void setCheck(int pos,int num)
	{
		bool in_num=false;
		bool all_num=false;
		bool[] bl=new bool[3];
		for(int bb=0; bb<3;bb++){bl[bb]=false;}
		// The cell is written before the full-group tests so that those tests count the new digit.
		gm_qset[pos]=num;
		gm_qyyk[pos]=0;

		efcPush(EFCP_PUSH,pos,num);
		picMNumSet(pos);	//数字指定
		picSNumSet(pos);	//メニュー削除

		gmDat.sePush(gmDat.GMSE.p_num_input_main);

		//クリア！！！！！
		in_num=true;
		// in_num stays true only if no cell is empty, which means the puzzle is solved.
		for(int ii=0;ii<81;ii++)
		{
			if(gm_qset[ii]==0)	in_num=false;
		}
		//縦を判断する
		all_num=true;
		for(int ii=0;ii<9;ii++)
		{
			if(gm_qset[(pos/9*9+ii)]==0)	all_num=false;
			yykDel((pos/9*9+ii),num-1);
		}
		// Literal 1 is EFCP_W, the row sweep; a full row and a full column both set bl[0], so they
		// share one line sound.
		if(all_num){efcPush(1,pos);bl[0]=true;}
		//横を判断する
		all_num=true;
		for(int ii=0;ii<9;ii++)
		{
			if(gm_qset[(pos%9+ii*9)]==0)	all_num=false;
			yykDel(pos%9+ii*9,num-1);
		}
		if(all_num){efcPush(2,pos);bl[0]=true;}
		//３ｘ３を判断する
		all_num=true;
		for(int ii=0;ii<9;ii++)
		{
			if(gm_qset[chkSq(pos,ii)]==0)	all_num=false;
			yykDel(chkSq(pos,ii),num-1);
		}
		// Literal 3 is EFCP_SQ, the block flash in random order starting from the placed cell.
		if(all_num){efcPush(3,pos);bl[1]=true;}
		//数字しばり処理
		all_num=true;
		//あと何個残ってる？
		for(int ii=0,sns=0; ii<81;ii++)
		{
			if(gm_qset[ii]==num)
				sns++;
			if(ii==80)
				if(sns<9)
					all_num=false;
		}
		if(all_num)
		{
			for(int ii=0;ii<81;ii++)
			{
				yykDel(ii,num-1);
			}
			gm_sln[num-1]=false;
			efcPush(4,pos,num);
			bl[2]=true;
			picWheelSet(false);
		}

		if(in_num)
		{
			chgState(GMST.cl_wait);
			libSingle<libSound>.Instance.PauseBGM();
			//クリア演出を開始しますか
			gmDat.sePush(gmDat.GMSE.p_clear);
			picDelCursor();	//今動いているカーソルは消しましょ～
			objefc_clear.SetActive(true);
			touchmode_End(true);
			// The sweep comes from whole seconds: a gm_timef of 125.7 gives 125%6=5, so gm_clear
			// 6, which is a right sweep plus an up sweep.
			gm_clear=1+((int)gm_timef)%6;
			libGame.log("gm_clear!!"+gm_clear.ToString());
			if(gm_clear==1){efcPush(EFCP_CLEAR_IN,0,0);}								
			if(gm_clear==2){efcPush(EFCP_CLEAR_OUT,0,0);}								
			if(gm_clear==3){efcPush(EFCP_CLEAR_L,0,0);efcPush(EFCP_CLEAR_U,0,0);}		
			if(gm_clear==4){efcPush(EFCP_CLEAR_R,0,0);efcPush(EFCP_CLEAR_D,0,0);}		
			if(gm_clear==5){efcPush(EFCP_CLEAR_L,0,0);efcPush(EFCP_CLEAR_D,0,0);}		
			if(gm_clear==6){efcPush(EFCP_CLEAR_R,0,0);efcPush(EFCP_CLEAR_U,0,0);}		
		}
		else
		{
			// Each completed category adds 0.02 s of delay, so line, box and all sounds play 0.02
			// s apart. se_n is declared inside the loop, so each closure keeps its own value.
			int wait=0;
			for(int nn=0;nn<3;nn++)
			{
				if(bl[nn])
				{
					gmDat.GMSE se_n=gmDat.GMSE.p_effect_line;
					wait+=2;
					if(nn==1){se_n=gmDat.GMSE.p_effect_3x3;}
					else if(nn==2){se_n=gmDat.GMSE.p_effect_all;}
					libGame.waitAction(0.01f*wait,()=>{
						gmDat.sePush(se_n);
						if(se_n==gmDat.GMSE.p_effect_line){picParticleEfc_line();}
						if(se_n==gmDat.GMSE.p_effect_3x3){picParticleEfc_box();}
						if(se_n==gmDat.GMSE.p_effect_all){picParticleEfc_all();}
					});
				}
			}
		}
	}
	/// <summary>
	/// 数字をミスってるよ
	/// </summary>
	void setMiss(int pos,int num)
	{
		for(var ii=0;ii<9;ii++)
		{
			if(gm_qset[pos/9*9+ii]==num)
			{
				efcPush(EFCP_THIS,pos/9*9+ii,num);
			}
		}
		for(var ii=0;ii<9;ii++)
		{
			if(gm_qset[pos%9+ii*9]==num)
			{
				efcPush(EFCP_THIS,pos%9+ii*9,num);
			}
		}
		for(var ii=0;ii<9;ii++)
		{
			if(gm_qset[chkSq(pos,ii)]==num)
			{
				efcPush(EFCP_THIS,chkSq(pos,ii),num);
			}
		}
		efcPush(EFCP_MISS,pos,num);	//miss表示する
		// Penalties run 10, 20, 30, 40, 50 seconds, and every miss after the fifth costs 50 again.
		if(miss_count<5)
		{
			miss_count++;
		}
		// A miss adds a penalty of 10 s per miss so far to the play time, shown on play_timer_miss.
		int miss_t=miss_count*10;
		gm_timef+=miss_t;
		picMissPush(miss_t);

		gmDat.sePush(gmDat.GMSE.p_num_input_miss);
	}
	/// <summary>
	/// Correctness is checked against the stored answer, not against conflicts, so a digit that
	/// breaks no rule still counts as a miss if it differs from the answer.
	/// </summary>
	void keyPushNum()
	{
		//どうして外れが出ているんだろうか？
		if(!gm_sln[sele_pushnum-1])
		{
			gmDat.sePush(gmDat.GMSE.p_num_input_error);
			return;
		}
		int npos=quesDat.NMP_POS(sele_px,sele_py);
		if(gm_qset[npos]!=0)	//押せない！！！
		{
			gmDat.sePush(gmDat.GMSE.p_num_input_error);
			return;
		}
		if(ques_data.answer[npos]==sele_pushnum)
		{
			setCheck(npos,sele_pushnum);
			picWheelPush();

			// Highlights and background are refreshed after setCheck so that they see the new
			// digit and a possible cl_wait state.
			picNumBg();
			picBgefc();
		}
		else
		{
			setMiss(npos,sele_pushnum);
		}
	}
	/// <summary>
	/// Toggles the selected digit's memo in the cursor cell. Adding goes through yykPush with
	/// conflict flashes, and a refused memo only flashes and plays an error, with no time penalty.
	/// </summary>
	void  keyPushMini()
	{
		//どうして外れが出ているんだろうか？
		if(!gm_sln[sele_pushnum-1])
		{
			gmDat.sePush(gmDat.GMSE.p_num_input_error);
			return;
		}
		int npos=quesDat.NMP_POS(sele_px,sele_py);
		if(gm_qset[npos]!=0)	//押せない！！！
		{
			gmDat.sePush(gmDat.GMSE.p_num_input_error);
			return;
		}
		if((gm_qyyk[npos]&(1<<(sele_pushnum-1)))>0)
		{
			yykDel(npos,sele_pushnum-1);
			gmDat.sePush(gmDat.GMSE.p_num_erase_sub);
			return;
		}
		else
		{
			if(yykPush(npos,sele_pushnum-1))
			{
				gmDat.sePush(gmDat.GMSE.p_num_input_sub);
				picWheelPush(false);
			}
			else
			{
				efcPush(EFCP_MN_MISS,npos,0);
				gmDat.sePush(gmDat.GMSE.p_num_input_error);
			}
		}
		picSNumSet(npos);
	}
	/// <summary>
	/// Clears every memo in the cursor cell; filled cells are left as they are.
	/// </summary>
	void keyDelMini()
	{
		int npos=quesDat.NMP_POS(sele_px,sele_py);
		if(gm_qset[npos]!=0)return;	//押せない！！！
		gm_qyyk[npos]=0;
		gmDat.sePush(gmDat.GMSE.p_num_erase_sub);
		picSNumSet(npos);
	}

	/// <summary>
	///カーソル移動
	/// </summary>
	void keyChgCursor(int plsx,int plsy)
	{
		int befpos=quesDat.NMP_POS(sele_px,sele_py);
		sele_px+=plsx;
		sele_py+=plsy;
		if(sele_px<0)	sele_px+=9;
		if(sele_px>=9)	sele_px-=9;
		if(sele_py<0)	sele_py+=9;
		if(sele_py>=9)	sele_py-=9;
		gmDat.sePush(gmDat.GMSE.p_num_cursor);
		picCursor(befpos);
	}

	/// <summary>
	/// pls 0 re-applies a digit the caller has already written to sele_pushnum. Callers check
	/// gm_sln first, so the loop exits at once. A nonzero pls steps with wrap-around past finished
	/// digits.
	/// </summary>
	void keyChgPushnum(int pls)
	{
		//まだ選べないんだけど～
		if(libAnim.chkTag(obj_btn_set[pls>0?(int)GAME_BTN.right:(int)GAME_BTN.left],"off"))
		{
			gmDat.sePush(gmDat.GMSE.p_num_input_error);
			return;
		}
		do
		{
			sele_pushnum+=pls;
			if(sele_pushnum>9)
				sele_pushnum=1;
			if(sele_pushnum<1)
				sele_pushnum=9;
		}while(!gm_sln[sele_pushnum-1]);
		libGame.log("push num "+sele_pushnum.ToString());
		picWheelSet();
		int lr=pls>0?(int)GAME_BTN.right:(int)GAME_BTN.left;
		if(pls!=0){libAnim.setTrigger(obj_btn_set[lr],"t_hit");}
		gmDat.sePush(gmDat.GMSE.p_wheel_move);
		picSNumCol();
		picCursor();
	}

	/// <summary>
	/// Blocks input, then after a short delay plays the play body's exit and opens pause. When the
	/// exit ends it saves the continue data; once the save popup finishes it hides play, releases
	/// the block and enters pause.
	/// </summary>
	void cont_ActPause()
	{
		gmDat.sePush(gmDat.GMSE.m_oky);
		picEfcAct_Add();
		chgState(GMST.p_wait);
		libGame.waitAction(NOBTN_WAIT_SPEED,()=>
		{
			obj_sele_cursor.SetActive(false);
			libAnim.setTrigger(scene_obj_play,"t_end");
			scene_obj_pause.SetActive(true);
			pauseInit();
			scene_obj_play.AddComponent<Obj_endact>().pushAct(()=>
			{
				continue_save();
				libSingle<canvasField>.Instance.popSave_Push(()=>
				{
					scene_obj_play.SetActive(false);
					picEfcAct_Del();
					chgState(GMST.pause);
				});
			},false,"exit");
		});
	}

	/// <summary>
	/// TouchModeコントロール
	/// </summary>
	bool touchmode_Start()
	{
		if(touch_now_mode)return true;	//もうはじめている
		touch_now_mode=true;
		touch_setnum_main=true;
		obj_touch_numbtn.SetActive(true);
		libAnim.setBool(obj_touch_numgrp,"b_main",true);
		return false;
	}
	//モードチェンジ！！！
	void touchmode_Chg()
	{
		gmDat.sePush(gmDat.GMSE.m_okn);
		touchmode_Set(!touch_setnum_main);
	}
	void touchmode_Set(bool f)
	{
		touch_setnum_main=f;
		libAnim.setBool(obj_touch_numgrp,"b_main",touch_setnum_main);
	}
	//Touchmode_Setを取得するよ
	bool touchmode_Get()
	{
		return touch_setnum_main;
	}
	//touchMode終了
	void touchmode_End(bool last=false)
	{
		if(!touch_now_mode)return;
		touch_now_mode=false;
		if(last)
		{
			libAnim.setTrigger(obj_touch_numbtn,"t_end");
			obj_touch_numbtn.AddComponent<Obj_endact>().pushAct(()=>
			{
				obj_touch_numbtn.SetActive(false);
				touch_now_mode=false;
			},false,"exit");
		}
		else
		{
			obj_touch_numbtn.SetActive(false);
		}
	}
	/// <summary>
	/// push_num counts empty cells, so n_per is the percentage of the originally empty cells still
	/// open. For example, 20 of 50 gives 40, which is pattern 1. In cl_wait the pattern is forced
	/// to 3.
	/// </summary>
	void picBgefc()
	{
		//押した数を計算する
		int push_num=0;
		for(int ii=0;ii<81;ii++)
		{
			if(gm_qset[ii]==0)push_num++;
		}
		int n_per=push_num*100/push_rest_num;
		if(now_state==GMST.cl_wait)
			push_efc_pattern=3;
		else if(n_per>=70)
			push_efc_pattern=0;
		else if(n_per>=35)
			push_efc_pattern=1;
		else
			push_efc_pattern=2;
		libGame.log("bg efc "+push_num.ToString() +"/"+ push_rest_num.ToString() + " _ "+ n_per.ToString() + "  , "+push_efc_pattern.ToString());
		libAnim.setInt(obj_bg_main,"i_pattern",push_efc_pattern);
	}

	/// <summary>
	/// 時間のことで何かするよ
	/// </summary>
	void picTime()
	{
		if(!gmDat.timerPic_Flg())
			return;
		int cnt=libGame.DeltaToInt(gm_timef);
		int gm_hour=cnt/60/60%100;
		int gm_min=cnt/60%60;
		int gm_sec=cnt%60*10/60;
		int font_time=((gm_hour)%100)*1000+(gm_min%100)*10+(gm_sec%10);
		for(int ii=0,mmm=1;ii<5;ii++)
		{
			libSingle<canvasField>.Instance.chgImg(obj_time_font[ii], (ii<3?112:102) + font_time/mmm%10);
			mmm*=10;
		}
	}
	/// <summary>
	/// 小数字設定
	/// </summary>
	void picSNumSet(int npos)
	{
		int tmp_n=gm_qyyk[npos];
		for(var bb=0;bb<9;bb++)
		{
			int spid=npos*9+bb;
			bool n_del=false;
			if(tmp_n==0){n_del=true;}
			else if((tmp_n&(1<<bb))>0)
			{
				//op
				obj_sub_num[spid].SetActive(true);
				libAnim.setBool(obj_sub_num[spid],"b_anim",true);
			}
			else
			{
				n_del=true;
			}
			//ここでは取る
			if(n_del)
			{
				if(obj_sub_num[spid].activeSelf)
				{
					if(	libAnim.chkTag(obj_sub_num[spid], "start") ||
						libAnim.chkTag(obj_sub_num[spid], "num") ||
						libAnim.chkTag(obj_sub_num[spid], "input") )
					{
						libGame.log("n_del_b "+spid.ToString());
						libAnim.setTrigger(obj_sub_num[spid], "t_erase");
						libAnim.setBool(obj_sub_num[spid], "b_anim", false);

						obj_sub_num[spid].AddComponent<Obj_endact>().pushAct(()=>
						{
							obj_sub_num[spid].SetActive(false);
						},false,"exit");
					}
				}
			}
		}
		picSNumCol();
	}
	/// <summary>
	/// 小さいメニューの色設定
	/// </summary>
	void picSNumCol()
	{
		for(int nn=0;nn<81;nn++)
		{
			int tmp_n=gm_qyyk[nn];
			for(var bb=0;bb<9;bb++)
			{
				int t_n=nn*9+bb;
				//メモ書きが有効な場合は色を変える
				if((tmp_n!=0)&&((tmp_n&(1<<bb))>0))
				{
					int new_col_n=((sele_pushnum-1==bb)?SUBNUM_SELE_COLOR:SUBNUM_NON_COLOR);
					obj_sub_num[t_n].GetComponent<Image>().color=new Color(((new_col_n>>16)&0xff)/255.0f,((new_col_n>>8)&0xff)/255.0f,((new_col_n)&0xff)/255.0f);
				}
			}
		}
	}

	/// <summary>
	/// 数字を指定して表示をかえる
	/// </summary>
	void picMNumImg(GameObject obj_m,int num)
	{
		libSingle<canvasField>.Instance.chgImg(libSprite.searchObj("num_use",obj_m.transform), 125+num);
		libSingle<canvasField>.Instance.chgImg(libSprite.searchObj("num_effect",obj_m.transform), 125+num);
	}
	/// <summary>
	/// 数字表示を以下略
	/// </summary>
	void picMNumSet(int npos)
	{
		GameObject obj=obj_main_num[npos];
		picMNumImg(obj,ques_data.answer[npos]-1);
		libAnim.setBool(obj, "b_input", true);
	}
	/// <summary>
	/// 番号セット全般
	/// </summary>
	void picNumAll()
	{
		for(int nn=0;nn<81;nn++)
		{
			if(gm_qset[nn]>0)
				libAnim.setBool(obj_main_num[nn],"b_input",true);
			int tmp_n=gm_qyyk[nn];
			for(var bb=0;bb<9;bb++)
			{
				int t_n=nn*9+bb;
				//メモ書きが有効な場合は表示する
				if((tmp_n!=0)&&((tmp_n&(1<<bb))>0))
				{
					obj_sub_num[t_n].SetActive(true);
				}
			}
		}
		picSNumCol();
	}

	/// <summary>
	/// カーソルを置く処理
	/// </summary>
	void picCursor(int bef=-1)
	{
		int npos=quesDat.NMP_POS(sele_px,sele_py);
		CPoint t_pos=numPos(sele_px,sele_py);
		obj_sele_cursor.transform.DOLocalMove(new Vector3(t_pos.x,t_pos.y,obj_sele_cursor.transform.localPosition.z),0.1f);
		if(bef>=0)
		{
			libAnim.setBool(obj_num_col_cur[bef],"b_cursor",false);
		}
		libAnim.setBool(obj_num_col_cur[npos],"b_cursor",true);
		picNumBg();
	}
	/// <summary>
	/// 選択数字によって数字の色を変える
	/// </summary>
	void picNumBg()
	{
		int nmp=quesDat.NMP_POS(sele_px,sele_py);
		int t_num=sele_pushnum;
		//全色削除
		for(int ii=0;ii<81;ii++)
		{
			if(obj_num_col_s1[ii].activeSelf)obj_num_col_s1[ii].SetActive(false);
			if(obj_num_col_s2[ii].activeSelf)obj_num_col_s2[ii].SetActive(false);
		}
		//数字禁止を取得かな
		for(int bb=0;bb<9;bb++)
		{
			if(t_num<=0)	break;
			//3x3の中に入っているかどうか
			if(numSq((bb%3)*3+(bb/3)*27,t_num)==-1)
			{
				//いれの対象白
				for(int aa=0;aa<9;aa++)
				{
					int t_pos=chkSq((bb%3)*3+(bb/3)*27,aa);
					if(t_pos!=nmp)
						obj_num_col_s2[t_pos].SetActive(true);
				}
			}
		}
		for(int nn=0;nn<81;nn++)
		{
			if(gm_qset[nn]!=0&&(gm_qset[nn]==t_num)&&nn!=nmp)
			{
				obj_num_col_s1[nn].SetActive(true);
			}
		}
	}
	/// <summary>
	/// カーソルを削除する処理
	/// </summary>
	void picDelCursor()
	{
		obj_sele_cursor.GetComponent<CanvasGroup>().DOFade(0,0.5f);
		int npos=quesDat.NMP_POS(sele_px,sele_py);
		libAnim.setBool(obj_num_col_cur[npos],"b_cursor",false);
		for(int ii=0;ii<81;ii++)
		{
			if(obj_num_col_s1[ii].activeSelf)obj_num_col_s1[ii].SetActive(false);
			if(obj_num_col_s2[ii].activeSelf)obj_num_col_s2[ii].SetActive(false);
		}
	}

	/// <summary>
	/// ミスった時の演出
	/// </summary>
	void picMissPush(int miss_t)
	{
		obj_bg_miss.SetActive(false);
		obj_bg_miss.SetActive(true);
		if(obj_bg_miss.GetComponent<Obj_endact>()!=null)
		{
			Destroy(obj_bg_miss.GetComponent<Obj_endact>());
		}
		obj_bg_miss.AddComponent<Obj_endact>().pushAct(()=>
		{
			obj_bg_miss.SetActive(false);
		},false,"exit");

		if(gmDat.timerPic_Flg())
		{
			obj_miss_effect.SetActive(false);
			obj_miss_effect.SetActive(true);
		}

		for(int ii=0,mmm=1;ii<3;ii++)
		{
			libSingle<canvasField>.Instance.chgImg(obj_miss_time[ii], 112 + (miss_t)/mmm%10);
			mmm*=10;
		}
		if(gmDat.timerPic_Flg())
		{
			obj_miss_effect.AddComponent<Obj_endact>().pushAct(()=>
			{
				obj_miss_effect.SetActive(false);
			},false,"exit");
		}
	}

	/// <summary>
	/// ホイールの表示設定
	/// </summary>
	void picWheelSet(bool mov=true)
	{
		int n=sele_pushnum-1;
		float s_t=0.15f;
		for(int ii=0;ii<9;ii++)
		{
			float rol=(720-(ii-n)*40)%360;
			libAnim.setBool(obj_wheel_parts[ii],"b_select",ii==n);
			libAnim.setBool(obj_wheel_parts[ii],"b_all",!gm_sln[ii]);
			libAnim.setBool(obj_wheel_numset[ii],"b_all",!gm_sln[ii]);
			obj_wheel_parts[ii].transform.DOLocalRotate(new Vector3(0,0,rol),s_t);
			obj_wheel_pnum[ii].transform.DOLocalRotate(new Vector3(0,0,-rol),s_t);
			obj_wheel_numset[ii].transform.DOLocalRotate(new Vector3(0,0,-n*40),s_t);
		}
		obj_wheel_numgroup.transform.DOLocalRotate(new Vector3(0,0,n*40),s_t);
		//もう残り何個しか入ってこない問題だな
		int rest=chkMiniRest();
		// Both arrows are set off when no other digit remains: either no digit is left, or the
		// only one left is the selected one. This method never sets them on again.
		if(rest<=1)
		{
			if((rest==1&&gm_sln[sele_pushnum-1])||rest==0)
			{
				libAnim.setBool(obj_btn_set[(int)GAME_BTN.right],"b_off",true);
				libAnim.setBool(obj_btn_set[(int)GAME_BTN.left],"b_off",true);
			}
		}
	}
	/// <summary>
	/// ホイールにアニメつけたす
	/// </summary>
	void picWheelPush(bool main=true)
	{
		int n=sele_pushnum-1;
		if(main)
		{
			libAnim.setTrigger(obj_wheel_frame,"t_input_main");
			libAnim.setTrigger(obj_wheel_parts[n],"t_input_main");
			libAnim.setTrigger(obj_wheel_numset[n],"t_input_main");
		}
		else
		{
			libAnim.setTrigger(obj_wheel_frame,"t_input_sub");
			libAnim.setTrigger(obj_wheel_parts[n],"t_input_sub");
			libAnim.setTrigger(obj_wheel_numset[n],"t_input_sub");
		}
	}

	/// <summary>
	///色表示
	/// </summary>
	void picEfc_Efc(int pos,bool last=false)
	{
		int efcpos=last?3:push_efc_pattern;
		GameObject obj_e1=libSprite.duplicatePrefab(prefab_ptcl_effect[efcpos],"efc"+pos.ToString(),Vector3.zero,obj_num_efc[pos].transform);
		obj_e1.SetActive(true);
	}
	void picEfc_Push(int pos)
	{
		GameObject obj_e1=libSprite.duplicatePrefab(prefab_col_input,"input"+pos.ToString(),Vector3.zero,obj_num_efc[pos].transform);
		obj_e1.AddComponent<Obj_endact>().pushAct(delegate
		{
		},true,"exit");
	}
	/// <summary>
	/// Holds the input block until the flash prefab reaches "exit", so no input is read while a
	/// miss or conflict is shown.
	/// </summary>
	void picEfc_BgMiss(int pos)
	{
		picEfcAct_Add();
		GameObject obj_e2=libSprite.duplicatePrefab(prefab_col_miss,"miss"+pos.ToString(),Vector3.zero,obj_num_efc[pos].transform);
		obj_e2.AddComponent<Obj_endact>().pushAct(delegate
		{
			picEfcAct_Del();
		},true,"exit");
	}
	/// <summary>
	/// The wrong digit is drawn into the empty cell only for the miss animation; gm_qset is left
	/// unchanged.
	/// </summary>
	void picEfc_Miss(int pos,int num)
	{
		picEfc_BgMiss(pos);
		//数字の変更
		GameObject obj_m=obj_main_num[pos];
		picMNumImg(obj_m,num-1);
		libAnim.setTrigger(obj_m,"t_miss");
	}
	void picEfc_This(int pos)
	{
		picEfc_BgMiss(pos);
		GameObject obj_m=obj_main_num[pos];
		libAnim.setTrigger(obj_m,"t_miss");
	}

	/// <summary>
	/// クリア時のエフェクト
	/// </summary>
	void picPush_EfcClear(int pat,int pos,int num)
	{
		int[] efc_n=new int[81];
		for(int nn=0;nn<81;nn++)
		{
			efc_n[nn]=9;
		}
		if(pat==EFCP_CLEAR_IN || pat==EFCP_CLEAR_OUT)
		{
			for(int ss=0;ss<5;ss++)
			{
				for(int xx=0;xx<9;xx++)
				{
					for(int yy=0;yy<9;yy++)
					{
						// A cell's ring ss is its distance to the nearest edge, 0..4. The >=9 test
						// keeps the first ring found. IN gives step ss*2, so edges go first; OUT
						// gives (4-ss)*2, so the centre goes first. Cell (2,6) is ring 2, which is
						// step 4 (0.32 s) for IN.
						if(xx==ss||xx==((9-ss)-1)||yy==ss||yy==((9-ss)-1))
						{
							if(efc_n[xx+yy*9]>=9)
							{
								if(pat==EFCP_CLEAR_IN)
								{
									efc_n[xx+yy*9]=ss*2;
								}
								else
								{
									efc_n[xx+yy*9]=(4-ss)*2;
								}
							}
						}
					}
				}
			}
		}
		else
		{
			for(int xx=0;xx<9;xx++)
			{
				for(int yy=0;yy<9;yy++)
				{
					// L starts at column 8, R at column 0, U at row 0 and D at row 8; each step is
					// one column or row.
					if(pat==EFCP_CLEAR_L)
						efc_n[xx+yy*9]=(8-xx);
					else if(pat==EFCP_CLEAR_R)
						efc_n[xx+yy*9]=xx;
					else if(pat==EFCP_CLEAR_U)
						efc_n[xx+yy*9]=yy;
					else if(pat==EFCP_CLEAR_D)
						efc_n[xx+yy*9]=(8-yy);
				}
			}
		}
		for(int nn=0;nn<81;nn++)
		{
			int swait=nn;
			libGame.waitAction(efc_delay_speed*efc_n[nn],()=>
			{
				picEfc_Efc(swait,true);
			});
		}
		picEfcAct_Add();
		libGame.waitAction(efc_delay_speed*9*2,()=>
		{
			picEfcAct_Del();
		});
	}

	/// <summary>
	/// 横端縦で変更されてる数字
	/// </summary>
	void picPush_Efc9(int pat,int pos,int num)
	{
		int [] rp=new int[9];
		int [] rm=new int[9];
		for(int ii=0;ii<9;ii++)
		{
			rp[ii]=0;
			rm[ii]=ii;
		}
		switch(pat)
		{
			//横
			case EFCP_W:
				for(int nn=0;nn<9;nn++)rp[nn]=(pos/9*9)+nn;
				break;
			//縦
			case EFCP_H:
				for(int nn=0;nn<9;nn++)rp[nn]=(pos%9)+nn*9;
				break;
			//3x3
			case EFCP_SQ:
				// pos%3+(pos/9)%3*3 is pos's slot in its own block; for pos 41 it is 5, matching
				// chkSq(41-block, 5).
				rand9(pos%3+(pos/9)%3*3);
				for(int nn=0;nn<9;nn++)
				{
					rp[nn]=chkSq(pos,nn);
					rm[nn]=rn[nn];
				}
				break;
			case EFCP_NUM:
				int num_n=0;
				int now_n=0;
				for(int nn=0;nn<(9*9);nn++)
				{
					if(gm_qset[nn]==num)
					{
						rp[num_n]=nn;
						if(nn==pos)
							now_n=num_n;
						num_n++;
						// rand9 runs only after nine copies are found; setCheck pushes EFCP_NUM
						// only once the digit count reaches 9.
						if(num_n>=9)
						{
							rand9(now_n);
							for(int ii=0;ii<9;ii++)
								rm[ii]=rn[ii];
							break;
						}
					}
				}
				break;
			default :return;
		}
		//すべて混ざった
		for(int nn=0,yyk=0;nn<9;)
		{
			if(rm[yyk]==nn)
			{
				int aaa=rp[yyk];
				libGame.waitAction(efc_delay_speed*nn,()=>
				{
					picEfc_Efc(aaa);
				});
				nn++;
				yyk=0;
			}
			else
			{
				yyk++;
				continue;
			}

		}
	}

	/// <summary>
	/// stock用のエフェクト発生
	/// </summary>
	void ptcl_Push(GameObject obj)
	{
		for(int ii=0;ii<EFC_STOCK_ALLNUM;ii++)
		{
			if(efc_stock_timef[ii]<=0)
			{
				efc_stock_timef[ii]=15;
				efc_stock_obj[ii]=obj;
				break;
			}
		}
		obj.SetActive(true);
	}

	/// <summary>
	/// Runs every frame from updateEx, in any state, so effects expire even during pause or result.
	/// </summary>
	void ptcl_loop()
	{
		for(int ii=0;ii<EFC_STOCK_ALLNUM;ii++)
		{
			//残っているなら
			if(efc_stock_timef[ii]>0)
			{
				efc_stock_timef[ii]-=Time.deltaTime;
				if(efc_stock_timef[ii]<=0)
				{
					Destroy(efc_stock_obj[ii]);
					efc_stock_obj[ii]=null;
				}
			}
		}
	}
	void picParticleEfc_box()
	{
		ptcl_Push(libSprite.duplicatePrefab(objefc_3x3,"efc_box",Vector3.zero,objefc_trans));
	}

	void picParticleEfc_line()
	{
		ptcl_Push(libSprite.duplicatePrefab(objefc_line,"efc_line",Vector3.zero,objefc_trans));
	}
	void picParticleEfc_all()
	{
		ptcl_Push(libSprite.duplicatePrefab(objefc_all,"efc_all",Vector3.zero,objefc_trans));
	}

	/// <summary>
	///            制御関数まとめ
	/// </summary>
	void picEfcAct_Add()
	{
		anim_effect_count++;
		libGame.log("anim_effect_count"+anim_effect_count.ToString());
	}
	/// <summary>
	/// Never goes below zero; at zero, updateEx resumes state handling on the next frame.
	/// </summary>
	void picEfcAct_Del()
	{
		if(anim_effect_count>0)
		{
			anim_effect_count--;
			if(anim_effect_count==0)
			{
				libGame.log("anim_effect del");
			}
		}
	}
	bool picEfcAct_Now()
	{
		return anim_effect_count>0;
	}
	
	/// <summary>
	/// clear待ちなので選択前演出を行います
	/// </summary>
	void clwait_ActSele()
	{
		libAnim.setTrigger(obj_btn_set[(int)GAME_BTN.result],"t_hit");
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.result],"b_exit",true);
		gmDat.sePush(gmDat.GMSE.m_okn);
		picEfcAct_Add();
		obj_btn_set[(int)GAME_BTN.result].AddComponent<Obj_endact>().pushAct(()=>
		{
			libAnim.setTrigger(scene_obj_play,"t_end");
			scene_obj_result.SetActive(true);
			resultInit();
			scene_obj_play.AddComponent<Obj_endact>().pushAct(()=>
			{
				picEfcAct_Del();
				chgState(GMST.result);
			},true,"exit");
		},false,"exit");
	}

	/// <summary>
	/// リザルト初期化
	/// </summary>
	bool res_n_record=false;
	/// <summary>
	/// Fills the result board with every answer, given cells at half alpha, plus mode, stage
	/// number, time and any secret-unlock message, then binds the result buttons.
	/// </summary>
	void resultInit()
	{
		Transform objtrans=scene_obj_result.transform;
		GameObject []	block_list=new GameObject[9];
		for(int ii=0;ii<9;ii++)
		{
			block_list[ii]=libSprite.searchObj("block3x3_"+(ii+1).ToString(), objtrans);
		}
		for(int yy=0;yy<9;yy++)for(int xx=0;xx<9;xx++)
		{
			int num_no=xx+yy*9;
			//親3x3
			GameObject p_block=block_list[xx/3+yy/3*3];
			//自分
			GameObject obj_my=libSprite.searchObj("block_"+(xx%3+yy%3*3+1).ToString(), p_block.transform);
			GameObject obj_mnum=libSprite.searchObj("num", obj_my.transform);
			libSingle<canvasField>.Instance.chgImg(obj_mnum, 125+(ques_data.answer[num_no]-1));

			float col_alpha=gm_qhint[num_no]?0.5f:1.0f;
			libSprite.chgAlpha(libSprite.searchObj("color",obj_my.transform),col_alpha);
		}

		Transform m_trans=libSprite.searchObj("stage", objtrans).transform;
		libSprite.searchObj("mode_easy",m_trans).SetActive(gmDat.now_mode==0);
		libSprite.searchObj("mode_normal",m_trans).SetActive(gmDat.now_mode==1);
		libSprite.searchObj("mode_hard",m_trans).SetActive(gmDat.now_mode==2);

		m_trans=libSprite.searchObj("font",m_trans).transform;
		for(int ii=0, sss=1;ii<3;ii++)
		{
			// Same three-digit stage number as in obj_init, but drawn with image base 102 instead
			// of 112.
			libSingle<canvasField>.Instance.chgImg(libSprite.searchObj("font_"+(ii+1).ToString(), m_trans), 102+(gmDat.now_qno+1)/sss%10);
			sss*=10;
		}
		if(gmDat.timerPic_Flg())
		{
			int cnt=libGame.DeltaToInt(gm_timef);
			int gm_hour=cnt/60/60%100;
			int gm_min=cnt/60%60;
			int gm_sec=cnt%60*10/60;
			int font_time=((gm_hour)%100)*1000+(gm_min%100)*10+(gm_sec%10);
			m_trans=libSprite.searchObj("timer_font",objtrans).transform;
			for(int ii=0,rrr=1;ii<5;ii++)
			{
				libSingle<canvasField>.Instance.chgImg(libSprite.searchObj("font_"+(ii+1).ToString(), m_trans), (ii<3?112:102)+font_time/rrr%10);
				rrr*=10;
			}

			libSprite.searchObj("newrecord",objtrans).SetActive(res_n_record);
		}
		else
		{
			libSprite.searchObj("time",objtrans).SetActive(false);
			m_trans=libSprite.searchObj("notimer_group",objtrans).transform;
			m_trans.gameObject.SetActive(true);
			if(notimer_rand==0)
				libSprite.searchObj("notimer1",m_trans).SetActive(true);
			if(notimer_rand==1)
				libSprite.searchObj("notimer2",m_trans).SetActive(true);
			if(notimer_rand==2)
				libSprite.searchObj("notimer3",m_trans).SetActive(true);
		}

		GameObject obj_btn=libLang.searchOne(libSprite.searchObj("opebtn_set",objtrans));	//操作方法

		//隠し条件文章表示
		obj_btn.SetActive(true);
		GameObject obj_msg=libSprite.searchObj("message", obj_btn.transform);
		gmDat.SEC	sec=gmDat.secret_chk();
		if(sec==gmDat.SEC.none)
		{
			obj_msg.SetActive(false);
		}
		else
		{
			obj_msg.SetActive(true);
			bool flg=false;
			int n_m=265;
			// flg chooses the effect title over the bgm title. The name image is a per-secret base
			// plus the language file number.
			switch(sec)
			{
				case gmDat.SEC.p1_efc2:
					flg=true;
					n_m=297+libLang.getFileNumber();
					break;
				case gmDat.SEC.p3_efc3:
					flg=true;
					n_m=308+libLang.getFileNumber();
					break;
				case gmDat.SEC.p2_bgm2:
					flg=false;
					n_m=264+libLang.getFileNumber();
					break;
				case gmDat.SEC.p4_all:
					flg=false;
					n_m=275+libLang.getFileNumber();
					break;
			}
			libSprite.searchObj("title_effect",obj_msg.transform).SetActive(flg);
			libSprite.searchObj("title_bgm",obj_msg.transform).SetActive(!flg);
			libSingle<canvasField>.Instance.chgImg(libSprite.searchObj("name", obj_msg.transform), n_m);
		}
		libGame.log("result _secret data "+sec.ToString());

		obj_btn_set[(int)GAME_BTN.next_play]=libSprite.searchObj("btn1_nextplay",obj_btn.transform);
		obj_btn_set[(int)GAME_BTN.stage_select]=libSprite.searchObj("btn1_stageselect",obj_btn.transform);
		obj_btn_set[(int)GAME_BTN.r_ope_a]=libSprite.searchObj("ope_a_ok",obj_btn.transform);


		libAnim.setBool(obj_btn_set[(int)GAME_BTN.next_play],"b_exit",true);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.stage_select],"b_exit",true);

		libLang.searchOne(objtrans.gameObject);

		libSprite.setCollider(obj_btn_set[(int)GAME_BTN.next_play],new Vector2(320,64));
		libSprite.setCollider(obj_btn_set[(int)GAME_BTN.stage_select],new Vector2(320,64));
		libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.r_ope_a]);

		result_SetCursor(0,true);
	}

	/// <summary>
	/// 選択cursor
	/// </summary>
	int res_cur_x=0;//選択カーソル位置
	/// <summary>
	/// first skips the cursor sound, which is used when the screen opens; 0 is next play and 1 is
	/// stage select.
	/// </summary>
	void result_SetCursor(int cur,bool first=false)
	{
		res_cur_x=cur;
		if(!first)gmDat.sePush(gmDat.GMSE.m_cursor);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.next_play],"b_on",res_cur_x==0);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.stage_select],"b_on",res_cur_x==1);
	}
	void result_ActSele()
	{
		int aaa=res_cur_x==0?(int)GAME_BTN.next_play:(int)GAME_BTN.stage_select;
		libAnim.setTrigger(obj_btn_set[aaa],"t_hit");
		picEfcAct_Add();
		gmDat.sePush(gmDat.GMSE.m_oky);
		obj_btn_set[aaa].AddComponent<Obj_endact>().pushAct(()=>
		{
			if(res_cur_x==0)
			{
				gmDat.nextChallengeSet(gmDat.now_qno);
				libSingle<canvasField>.Instance.chgScene(canvasField.GSTATE.GAME_PLAY,delegate
				{
				});
			}
			else
			{
				libSingle<canvasField>.Instance.chgScene(canvasField.GSTATE.MN_STAGE,delegate
				{
				});
			}
		},false,"exit");
	}

	/// <summary>
	/// ポーズ設定処理
	/// </summary>
	void pauseInit()
	{
		if(!p_init)
		{
			p_init=true;

			obj_pause_body=libSprite.searchObj("menu_body_group", scene_obj_pause.transform);
			libLang.searchOne(libSprite.searchObj("menu_chapter_name", obj_pause_body.transform));
			GameObject obj_btn=libLang.searchOne(libSprite.searchObj("body", obj_pause_body.transform));
			obj_btn_set[(int)GAME_BTN.p_retry]=libSprite.searchObj("btn1_retry",obj_btn.transform);
			obj_btn_set[(int)GAME_BTN.p_stage]=libSprite.searchObj("btn1_stageselect",obj_btn.transform);
			obj_btn_set[(int)GAME_BTN.p_cont]=libSprite.searchObj("btn1_controller",obj_btn.transform);
			obj_btn_set[(int)GAME_BTN.p_ope_a]=libSprite.searchObj("ope_a_ok",obj_btn.transform);
			obj_btn_set[(int)GAME_BTN.p_ope_b]=libSprite.searchObj("ope_b_back",obj_btn.transform);

			libSprite.setCollider(obj_btn_set[(int)GAME_BTN.p_retry],gmDat.BTN_WIDTH_SIZE);
			libSprite.setCollider(obj_btn_set[(int)GAME_BTN.p_stage],gmDat.BTN_WIDTH_SIZE);
			libSprite.setCollider(obj_btn_set[(int)GAME_BTN.p_cont],gmDat.BTN_WIDTH_SIZE);
			libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.p_ope_a]);
			libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.p_ope_b]);
		}
		p_cur_y=0;
		pause_ActY(0);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.p_retry],"b_exit",true);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.p_stage],"b_exit",true);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.p_cont],"b_exit",true);
	}
	int  p_cur_y=0;
	bool p_init=false;
	/// <summary>
	/// Cursor wraps within 0..2 (retry, stage select, controller); pls 0 only redraws, without a
	/// sound.
	/// </summary>
	void pause_ActY(int pls)
	{
		p_cur_y+=pls;
		if(p_cur_y<0)p_cur_y=2;
		if(p_cur_y>2)p_cur_y=0;
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.p_retry],"b_on",p_cur_y==0);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.p_stage],"b_on",p_cur_y==1);
		libAnim.setBool(obj_btn_set[(int)GAME_BTN.p_cont],"b_on",p_cur_y==2);
		if(pls!=0)
			gmDat.sePush(gmDat.GMSE.m_cursor);
	}
	void pause_ActSele()
	{
		int aaa=	p_cur_y==0
				?(int)GAME_BTN.p_retry
				:p_cur_y==1
					?(int)GAME_BTN.p_stage
					:(int)GAME_BTN.p_cont;
		libAnim.setTrigger(obj_btn_set[aaa],"t_hit");
		gmDat.sePush(gmDat.GMSE.m_oky);
		picEfcAct_Add();

		obj_btn_set[aaa].AddComponent<Obj_endact>().pushAct(()=>
		{
			//最初からやり直し
			if(p_cur_y==0)
			{
				// Retry deletes the continue data before reloading play, so the new session starts
				// fresh. Stage select keeps the data saved on entering pause.
				gmDat.contDel();
				libSingle<canvasField>.Instance.nextChg_Save();
				libSingle<canvasField>.Instance.chgScene(canvasField.GSTATE.GAME_PLAY,delegate
				{
				});
			}
			else if(p_cur_y==1)
			{
				libSingle<canvasField>.Instance.chgScene(canvasField.GSTATE.MN_STAGE,delegate
				{
				});
			}
			else
			{
				// The controller choice stays in this scene: the pause body exits, then the
				// controller screen opens and the block is released.
				libAnim.setTrigger(obj_pause_body,"t_end");
				obj_pause_body.AddComponent<Obj_endact>().pushAct(()=>
				{
					//コントローラー
					scene_obj_pause.SetActive(false);
					scene_obj_controller.SetActive(true);
					pcontInit();
					picEfcAct_Del();
					chgState(GMST.p_cont);
				},false,"exit");
			}
		},false,"exit");
	}
	/// <summary>
	/// Returning to play reshows the body and calls obj_Restart, because the board display was
	/// hidden during pause.
	/// </summary>
	void pause_ActBack()
	{
		gmDat.sePush(gmDat.GMSE.m_back);
		picEfcAct_Add();
		libGame.waitAction(NOBTN_WAIT_SPEED,()=>
		{
			libAnim.setTrigger(obj_pause_body,"t_end");
			obj_pause_body.AddComponent<Obj_endact>().pushAct(()=>
			{
				scene_obj_play.SetActive(true);
				libAnim.setBool(scene_obj_play,"b_in",true);
				//復活
				obj_Restart();
				obj_sele_cursor.SetActive(true);
				scene_obj_pause.SetActive(false);
				picEfcAct_Del();
				chgState(GMST.gameloop);
			},false,"exit");
			
		});
	}

	/// <summary>
	/// コントローラー設定処理
	/// </summary>
	void pcontInit()
	{
		if(!cont_init)
		{
			cont_init=true;
			Transform sTrans=scene_obj_controller.transform;
			obj_pcont_body=libSprite.searchObj("menu_body_group", sTrans);
			obj_pcont_line=libSprite.searchObj("menu_top_deco_controller", sTrans);
			libLang.searchOne(libSprite.searchObj("menu_chapter_name", sTrans));
			GameObject obj_btn=libLang.searchOne(libSprite.searchObj("body", sTrans));
			obj_btn_set[(int)GAME_BTN.c_ope_b]=libSprite.searchObj("ope_b_back",obj_btn.transform);
			libSprite.setColl_pivot(obj_btn_set[(int)GAME_BTN.c_ope_b]);
		}

	}
	void pcont_ActBack()
	{
		gmDat.sePush(gmDat.GMSE.m_back);
		picEfcAct_Add();
		libGame.waitAction(NOBTN_WAIT_SPEED,()=>
		{
			libAnim.setTrigger(obj_pcont_body,"t_end");
			libAnim.setTrigger(obj_pcont_line,"t_end");
			obj_pcont_body.AddComponent<Obj_endact>().pushAct(()=>
			{
				scene_obj_controller.SetActive(false);
				scene_obj_pause.SetActive(true);
				pauseInit();
				picEfcAct_Del();
				chgState(GMST.pause);
			},false,"exit");
			
		});
	}

	/// <summary>
	/// 各ステート処理
	/// </summary>
	void stateGameloop()
	{
		//wheel処理
		int wheel_n=libSingle<libCon>.Instance.WheelAction();
		if(wheel_n!=0)
		{
			keyChgPushnum(wheel_n);
		}
		if(libTouch.touchDown(0) || libTouch.touchDown(1))
		{
			// ens records which touch index fired; cell hits use it so touch 1 on the cursor cell
			// always toggles a memo.
			int ens=libTouch.touchDown(0)?0:1;
			if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.g_ope_a],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.g_ope_a]);
				keyPushNum();
			}
			else if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.g_ope_b],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.g_ope_b]);
				keyDelMini();
			}
			else if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.g_ope_y],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.g_ope_y]);
				keyPushMini();
			}
			else if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.g_ope_pm],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.g_ope_pm]);
				cont_ActPause();
			}
			else if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.left],0))
			{
				keyChgPushnum(-1);
			}
			else if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.right],0))
			{
				keyChgPushnum(1);
			}
			//others
			if(!touchmode_Start())return;
			if(libSingle<canvasField>.Instance.touchObj(obj_touch_numbtn,0))	//metor mode push
			{
				touchmode_Chg();
			}
			else
			{
				for(int yy=0;yy<81;yy++)
				{
					if(libSingle<canvasField>.Instance.touchObj(obj_main_num[yy],ens))
					{
						int pos_x=yy%9;
						int pos_y=yy/9;
						// Tapping the cursor cell acts on it; tapping any other cell only moves
						// the cursor there.
						if(sele_px==pos_x && sele_py==pos_y)
						{
							if(ens==1)
							{
								//彼別プッシュ
								keyPushMini();
								return;
							}
							if(touchmode_Get())
							{
								keyPushNum();
								return;
							}
							else
							{
								keyPushMini();
								return;
							}
						}
						else
						{
							int pos_n=quesDat.NMP_POS(sele_px,sele_py);
							sele_px=pos_x;
							sele_py=pos_y;
							gmDat.sePush(gmDat.GMSE.p_num_cursor);
							picCursor(pos_n);
							return;
						}
					}
				}
				for(int yy=0;yy<9;yy++)
				{
					// Tapping a wheel numeral selects it only if it is not already selected and is
					// still needed.
					if(yy!=(sele_pushnum-1) && gm_sln[yy] && libSingle<canvasField>.Instance.touchObj(obj_wheel_pnum[yy],0))
					{
						libGame.log("wheel touch"+yy.ToString());
						sele_pushnum=yy+1;
						keyChgPushnum(0);
					}
				}
			}
		}
		//touchモード中のカーソル移動
		if(!libTouch.touchOn(0) && touch_now_mode)
		{
			for(int ii=0;ii<81;ii++)
			{
				if(libSprite.chkTouchObj(obj_main_num[ii],libTouch.GetMousePosition(),false))
				{
					int pos_x=ii%9;
					int pos_y=ii/9;
					if(sele_px==pos_x && sele_py==pos_y)
					{
						//こSEが擦れすぎて制御できませんでしたなのでフラグ制御で対応します
						if(cursorSE_t<0)
						{
							cursorSE_t+=Time.deltaTime;
							return;
						}
					}
					else
					{
						int pos_n=quesDat.NMP_POS(sele_px,sele_py);
						sele_px=pos_x;
						sele_py=pos_y;
						if(cursorSE_t>=0)
							gmDat.sePush(gmDat.GMSE.p_num_cursor);
						cursorSE_t=-0.05f;
						picCursor(pos_n);
					}
					return;
				}
			}
		}

		// Pad and key input is ignored while a touch UI is active, and any controller use leaves
		// touch mode.
		if(gmDat.nowTouchUI())
		{
			return;
		}
		//操作関係
		if(gmDat.nowController())
		{
			touchmode_End();
		}
		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.A))
		{
			keyPushNum();
		}
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.B))
		{
			keyDelMini();
		}
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.X))
		{
			return;
		}
		//メモ入力
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.Y))
		{
			keyPushMini();
		}
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.L))
		{
			keyChgPushnum(-1);
		}
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.R))
		{
			keyChgPushnum(1);
		}
		//poze
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.PLUS) || libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.MNS))
		{
			cont_ActPause();
		}
		//choise
		else if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.UP))
		{
			keyChgCursor(0,-1);
		}
		else if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.DOWN))
		{
			keyChgCursor(0,1);
		}
		else if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.RIGHT))
		{
			keyChgCursor(1,0);
		}
		else if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.LEFT))
		{
			keyChgCursor(-1,0);
		}
		//数字を押している
		else if(libSingle<libCon>.Instance.getBtnDown_NumKeyboard(0))
		{
			keyDelMini();
		}
		else
		{
			for(int ii=1; ii<=9;ii++)
			{
				if(libSingle<libCon>.Instance.getBtnDown_NumKeyboard(ii))
				{
					libGame.log("numkey_push"+ii.ToString());
					// Pressing the key of a digit not selected only selects it; pressing it again
					// enters it. A used-up digit is refused.
					if(!gm_sln[ii-1])
					{
						gmDat.sePush(gmDat.GMSE.p_num_input_error);
					}
					else if(ii!=sele_pushnum)
					{
						sele_pushnum=ii;
						keyChgPushnum(0);
					}
					else
					{
						keyPushNum();
					}
					break;
				}
			}
		}
	}
	/// <summary>
	/// Runs its body only once; gm_clear set to EFCP_MISS makes later frames return. After a delay
	/// it deletes the continue data, records the time and, once the save popup ends, enters clear.
	/// </summary>
	void stateClwait()
	{
		if(gm_clear>=EFCP_MISS)	return;
		libGame.log("cl_wait");
		gm_clear=EFCP_MISS;	//multi_push_防止
		libAnim.setTrigger(obj_ope_info,"t_clear");
		libGame.waitAction(NOBTN_WAIT_SPEED,()=>
		{
			libGame.log("gm_clear");
			//コンテニューデータ削除
			gmDat.contDel();
			res_n_record=gmDat.endPush(libGame.DeltaToInt(gm_timef),gmDat.now_qno);
			libSingle<canvasField>.Instance.popSave_Push(()=>
			{
				chgState(GMST.clear);
				obj_ope_clear.SetActive(true);
				//結果表示はここからだよーん
				libAnim.setBool(obj_btn_set[(int)GAME_BTN.result],"b_on",true);
				libSingle<libSound>.Instance.FadeInBGM_UnPause(0.3f);
			});
		});
	}
	/// <summary>
	/// Only the result button, by touch or pad A, leaves clear, through clwait_ActSele.
	/// </summary>
	void stateClear()
	{
		if(libTouch.touchDown(0))
		{
			if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.result],0))
			{
				clwait_ActSele();
			}
		}
		if(gmDat.nowTouchUI())
		{
			return;
		}
		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.A))
		{
			clwait_ActSele();
		}
	}
	void stateResult()
	{
		if(libTouch.touchDown(0))
		{
			// Touching the highlighted button activates it; touching the other only moves the
			// highlight.
			for(int nn=0;nn<2;nn++)
			{
				int tou=nn==0?(int)GAME_BTN.next_play:(int)GAME_BTN.stage_select;
				if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[tou],0))
				{
					if(res_cur_x==nn)
					{
						result_ActSele();
					}
					else
					{
						result_SetCursor(nn);
					}
				}
			}
			if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.r_ope_a],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.r_ope_a]);
				result_ActSele();
			}
		}
		if(gmDat.nowTouchUI())
		{
			return;
		}
		//いろいろ操作
		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.A))
		{
			result_ActSele();
		}
		else if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.RIGHT) || libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.LEFT))
		{
			// Holding left or right toggles between the two choices.
			result_SetCursor(res_cur_x==0?1:0);
		}
	}
	void statePause()
	{
		if(libTouch.touchDown(0))
		{
			for(int nn=0;nn<3;nn++)
			{
				// Touch order matches p_cur_y: 0 retry, 1 stage select, 2 controller.
				int tou=(int)GAME_BTN.p_retry;
				if(nn==1)tou=(int)GAME_BTN.p_stage;
				if(nn==2)tou=(int)GAME_BTN.p_cont;
				if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[tou],0))
				{
					if(p_cur_y==nn)
					{
						pause_ActSele();
					}
					else
					{
						p_cur_y=nn;
						pause_ActY(0);
						gmDat.sePush(gmDat.GMSE.m_cursor);
					}
				}
			}
			if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.p_ope_a],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.p_ope_a]);
				pause_ActSele();
			}else if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.p_ope_b],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.p_ope_b]);
				pause_ActBack();
			}
		}
		
		if(gmDat.nowTouchUI())
		{
			return;
		}

		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.A))
		{
			pause_ActSele();
		}
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.B))
		{
			pause_ActBack();
		}
		else if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.PLUS) || libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.MNS))
		{
			pause_ActBack();
		}
		else if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.UP))
		{
			pause_ActY(-1);
		}
		else if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.DOWN))
		{
			pause_ActY(1);
		}
	}
	void statePCont()
	{
		if(libTouch.touchDown(0))
		{
			if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)GAME_BTN.c_ope_b],0))
			{
				libSprite.addEffect(obj_btn_set[(int)GAME_BTN.c_ope_b]);
				pcont_ActBack();
			}
		}
		
		if(gmDat.nowTouchUI())
		{
			return;
		}

		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.B))
		{
			pcont_ActBack();
		}
	}
	bool cont_init=false;
	/// <summary>
	/// The timer advances only in gameloop. Once DeltaToInt reaches GTIME_MAX it is pinned at that
	/// value. The blocking check comes after the timer, so time still runs during gameloop flashes.
	/// </summary>
	public override void updateEx()
	{
		//partical演出loop
		ptcl_loop();
		//time用
		if(now_state==GMST.gameloop)
		{
			if(libGame.DeltaToInt(gm_timef)<quesDat.GTIME_MAX)
			{
				gm_timef+=Time.deltaTime;//時間記憶
				picTime();
			}
			else
			{
				//最大を越えていたら表示を切り替える
				gm_timef=libGame.IntToDelta(quesDat.GTIME_MAX);
				picTime();
			}
		}

		if(picEfcAct_Now())return;	//特殊な演出中は何かをすることはできないのだ
		switch(now_state)
		{
			case GMST.first:
				// Moving to start first lets the opening animation run; its end callback later
				// sets gameloop.
				chgState(GMST.start);
				obj_play_start.GetComponent<Animator>().speed=1;
				break;
			case GMST.gameloop:
				stateGameloop();
				break;
			case GMST.cl_wait:
				stateClwait();
				break;
			case GMST.clear:
				stateClear();
				break;
			case GMST.result:
				stateResult();
				break;
			case GMST.pause:
				statePause();
				break;
			case GMST.p_cont:
				statePCont();
				break;
		}
	}

	/// <summary>
	/// Work array filled by rand9 and read by picPush_Efc9.
	/// </summary>
	int[] rn=new int[9];
	/// <summary>
	/// Below 0 after a hover move, counting up to 0 while the pointer stays on the same cell.
	/// </summary>
	float	cursorSE_t=0;
}
