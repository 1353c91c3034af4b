/*
 * Runs the title screen: keeps only the current-language title, finds its logo, start prompt, exit
 * and fullscreen controls under it, and reads touch and pad input each frame. gmDat.first_act
 * tells a first visit, where the logo animation plays in full and one press skips it, from later
 * visits, where the animator is told to skip the first part. end_flg splits the two phases: while
 * false, any touch or pad press ends the intro; once true, touches are tested against exit,
 * fullscreen and the start prompt in that order. A confirmed start plays the prompt's hit
 * animation and then changes to the stage menu.
 */
using UnityEngine;
using DG.Tweening;



public class ManagerTitle : gmManager {




	[SerializeField]
	private		GameObject			obj_title_group;

	[SerializeField]
	[EnumListLabel(typeof(libLang.LANG))]
	private		GameObject[]		objlang_title;

	[SerializeField]
	private		GameObject			obj_btn_any;




	private		GameObject			obj_ope_exit;
	private		GameObject			obj_ope_fullsc;
	/// <summary>
	/// Recomputed in startEx; true only on the first title visit since gmDat.first_act was last
	/// cleared.
	/// </summary>
	private		bool				first_flg = true;


	/// <summary>
	/// True once the intro is over, whether skipped, finished or not played; switches input to the
	/// second phase.
	/// </summary>
	private		bool				end_flg;
	/// <summary>
	/// Lets bgmPlay start the music once per screen, however many paths call it.
	/// </summary>
	private		bool				bgm_flg;
	/// <summary>
	/// Latches on the first accepted start so further presses cannot start a second transition.
	/// </summary>
	private		bool				any_btn_flg;




	//=========================================
	// 開始
	//=========================================
	public override void startEx()
	{
		init("ui_Canvas");

		libGame.log("start");


		//---------------------
		// 言語部分の切り替え
		//---------------------
		for(int i=0; i<objlang_title.Length; i++)
		{
			if(i != (int)libLang.getLang()) { Destroy(objlang_title[i]);}
		}
		Transform tr_title = objlang_title[(int)libLang.getLang()].transform;
		tr_title.gameObject.SetActive(true);


		//---------------------
		// 
		//---------------------
		obj_title_group	= libSprite.searchObj("title_logo_group"			, tr_title, false);
		// The serialized references are replaced by objects found under the chosen language's
		// title, so each language variant needs these child names.
		obj_btn_any		= libSprite.searchObj("press_any_button_group"		, tr_title, false);
		obj_btn_any.SetActive(false);

		// Widens the prompt's touch area to 600 by 960 so most of the screen counts as pressing
		// it.
		libSprite.setCollider(obj_btn_any, new Vector2(600f,960f));

		libSprite.searchObj("ver_group"			, tr_title, true).SetActive(false);

		obj_ope_exit	= libSprite.searchObj("ope_exit"			, tr_title, false);
		obj_ope_fullsc	= libSprite.searchObj("ope_fullscreen"		, tr_title, false);

		// Both operation labels get the same 320 by 32 area, offset 160 in opposite directions.
		libSprite.setCollider(obj_ope_exit		, new Vector2( 160f,0f), new Vector2(320f,32f));
		libSprite.setCollider(obj_ope_fullsc	, new Vector2(-160f,0f), new Vector2(320f,32f));

		//==========================
		// アニメーション
		//==========================

		first_flg	= !gmDat.first_act;
		// Set at once so any later return to the title counts as a repeat visit.
		gmDat.first_act = true;

		if(first_flg)
		{
			//初の場合

			end_flg = false;
		}
		else
		{
			//2回目以降

			//「ロゴアニメ」の起動トリガーよりも先に送信すれば良い
			libAnim.setBool(obj_title_group , "b_first",	false);

			// On repeat visits input goes straight to the second phase, so the first press can
			// start the transition.
			end_flg = true;
		}
	}

	//=========================================
	// ----------
	//=========================================
	private void bgmPlay()
	{
		if(bgm_flg == false)
		{
			gmDat.bgmPush(false);
			bgm_flg = true;
		}
	}

	//=========================================
	// １回目は一度押すと一気に演出を終わらせる
	//=========================================
	private void cont_ActSele()
	{
		// First phase: shows the prompt, starts music and triggers the animator's skip in one
		// press.
		if(end_flg == false)
		{
			//1回目
			animEndFlg();	

			bgmPlay();

			gmDat.sePush(gmDat.GMSE.m_okn);
			libAnim.setTrigger(obj_title_group , "t_skip");
		}
		else
		{
			//2回目以降
			if(any_btn_flg)
			{
				//2つ目以降は反応しない
				return;
			}
			any_btn_flg = true;


			gmDat.sePush(gmDat.GMSE.m_oky);
			libAnim.setTrigger(obj_btn_any , "t_hit");


			// The scene change waits for the prompt's hit animation, keyed to "exit", before
			// loading the stage menu.
			obj_btn_any.AddComponent<Obj_endact>().pushAct(
				()=>
				{
					libSingle<canvasField>.Instance.nextChg_Load();
					libSingle<canvasField>.Instance.chgScene(
						canvasField.GSTATE.MN_STAGE
						, ()=>{
						}
						, true
					);
				}
				,false
				,"exit"
			);
		}
	}

	private void ActFullScreen()
	{
		libGame.log("act_fullsc");

		// Toggles: leaves fullscreen if in it, otherwise asks for 1280 by 720 fullscreen.
		if(Screen.fullScreen)
		{
			Screen.fullScreen = false;
		}
		else
		{
			Screen.SetResolution( 1280, 720, true );	//2回操作しないと動かない場合がある
		}

		// waitStop is paired with waitEnd 0.5 seconds later through libGame.waitAction.
		waitStop();
		libGame.waitAction(
			0.5f
			, ()=>{ waitEnd(); }
		);
	}

	private void ActGameEND()
	{
		//ゲーム終了
		Application.Quit();
	}

	private void animEndFlg()
	{
		obj_btn_any.SetActive(true);	//Startを表示
		end_flg = true;
	}

	//=========================================
	// 更新
	//=========================================
	public override void updateEx() { 

		if(first_flg)
		{
			//アニメーションが終わったら自動でBGM再生
			if(libAnim.chkTag(obj_title_group, "first2"))
			{
				bgmPlay();
			}
		}



		//アニメーションが終わったら自動でFlgを立てて、ボタンを表示する
		if(libAnim.chkTag(obj_title_group, "wait"))
		{
			// Runs every frame while the tag is "wait"; calling it again only repeats the same
			// settings.
			animEndFlg();	
		}


		//============================
		// タッチ
		//============================
		if(libTouch.touchDown(0))
		{
			if(end_flg == false)
			{
				//演出が終わる
				cont_ActSele();
			}
			else
			{
				// The returns skip the key checks this frame, so a tap on exit or fullscreen
				// cannot also count as a pad action.
				if(libSingle<canvasField>.Instance.touchObj(obj_ope_exit	, 0))
				{
					ActGameEND();
					return;
				}
				else
				if(libSingle<canvasField>.Instance.touchObj(obj_ope_fullsc	, 0))
				{
					ActFullScreen();
					return;
				}
				else
				if(libSingle<canvasField>.Instance.touchObj(obj_btn_any		, 0))
				{
					//遷移に行く
					cont_ActSele();
				}
			}
		}




		//============================
		// キー
		//============================
		if(gmDat.nowTouchUI()) { return; }	//アニメーション中は操作受付しない

		// Any of A, X, Y or PLUS ends the intro in the first phase and starts the transition in
		// the second.
		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.A, libCon.Player.no1)
		|| libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.X, libCon.Player.no1)
		|| libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.Y, libCon.Player.no1)
		|| libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.PLUS, libCon.Player.no1)	//Switchコントローラ用
		)
		{
			//演出が終わる
			cont_ActSele();
		}
		else
		if(Input.GetKey(KeyCode.Escape)
		|| (libSingle<libCon>.Instance.getBtnOn(libCon.PadBtn.L, libCon.Player.no1)
		&&  libSingle<libCon>.Instance.getBtnOn(libCon.PadBtn.B, libCon.Player.no1)))
		{
			// Escape held, or L and B held together, quits.
			ActGameEND();
		}
		else
		if(Input.GetKeyDown(KeyCode.U)
		|| (libSingle<libCon>.Instance.getBtnOn(libCon.PadBtn.R, libCon.Player.no1)
		&&  libSingle<libCon>.Instance.getBtnOn(libCon.PadBtn.B, libCon.Player.no1)
		&& (libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.R, libCon.Player.no1)
		||  libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.B, libCon.Player.no1))))
		{
			// U pressed, or R and B both held with one of them pressed this frame, so holding both
			// toggles fullscreen once rather than every frame.
			ActFullScreen();
		}

	}
}
