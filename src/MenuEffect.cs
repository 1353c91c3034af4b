/*
 * Options page with two rows of buttons: row 0 picks an effect, row 1 picks background music, each
 * starting with a reset entry followed by up to three more. The chosen values sele_efc and
 * sele_bgm are loaded from and written back to gmDat, and picBtn redraws every focus and checkmark
 * bool from them and from the cursor nows_x, nows_y. Row lengths in max_x follow how many secret
 * entries gmDat reports open, and locked entries show an unknown placeholder instead. Taps move
 * the cursor onto a button or confirm it if already focused; pad input confirms, backs out or
 * moves with wraparound, and leaving shows the save popup only if a choice changed.
 */
using UnityEngine;

public class MenuEffect : MenuAll {

	/// <summary>
	/// Row 0 uses indexes 0 to 3 and row 1 uses 4 to 7, so a cell at column x in row y maps to 4*y
	/// + x in the button arrays.
	/// </summary>
	private		enum EFC_BTN
	{
		none = -1,

		efc_r,	//リセット
		efc1,
		efc2,
		efc3,

		bgm_r,	//リセット
		bgm1,
		bgm2,
		bgm3,

		ope_a,
		ope_b,

		max
	}



	//============================================
	// 変数
	//============================================
	[SerializeField]
	[EnumListLabel(typeof(EFC_BTN))]
	private		GameObject[]	obj_btn_set		= new GameObject[(int)EFC_BTN.max];


	[SerializeField]
	[EnumListLabel(typeof(EFC_BTN))]
	private		GameObject[]	obj_check_set	= new GameObject[(int)EFC_BTN.max];





	private		int				nows_x;
	private		int				nows_y;

	/// <summary>
	/// Number of usable entries per row, reset included; the cursor's x stays within 0 to
	/// max_x[row]-1.
	/// </summary>
	private		int[]			max_x		= new int[2];

	private		int				sele_efc;
	private		int				sele_bgm;

	/// <summary>
	/// Set when a choice changes and cleared by restart, so backing out shows the save popup only
	/// after a change.
	/// </summary>
	private		bool			save_flg;


	//=========================================
	// ----------
	//=========================================
	public override void initMenu(GameObject body)
	{
		nows_x	= 0;
		nows_y	= 0;

		// For example, one open secret effect gives max_x[0] = 2, so only the reset and first
		// effect can be picked.
		max_x[0]	=  1 + gmDat.secret_effectOpenNum();
		max_x[1]	=  1 + gmDat.secret_bgmOpenNum();


		//--------------------
		sele_efc	= gmDat.otherdGet(gmDat.OTHERD_OPT_EFC);
		sele_bgm	= gmDat.otherdGet(gmDat.OTHERD_OPT_BGM);

		//--------------------

		Transform tr = body.transform;

		obj_btn_set[(int)EFC_BTN.efc_r	] = libSprite.searchObj( "btn_effect0"		, tr, true);
		obj_btn_set[(int)EFC_BTN.efc1	] = libSprite.searchObj( "btn_effect1"		, tr, true);
		obj_btn_set[(int)EFC_BTN.efc2	] = libSprite.searchObj( "btn_effect2"		, tr, true);
		obj_btn_set[(int)EFC_BTN.efc3	] = libSprite.searchObj( "btn_effect3"		, tr, true);

		obj_btn_set[(int)EFC_BTN.bgm_r	] = libSprite.searchObj( "btn_bgm0"			, tr, true);
		obj_btn_set[(int)EFC_BTN.bgm1	] = libSprite.searchObj( "btn_bgm1"			, tr, true);
		obj_btn_set[(int)EFC_BTN.bgm2	] = libSprite.searchObj( "btn_bgm2"			, tr, true);
		obj_btn_set[(int)EFC_BTN.bgm3	] = libSprite.searchObj( "btn_bgm3"			, tr, true);


		obj_check_set[(int)EFC_BTN.efc_r	] = libSprite.searchObj( "checkmark_effect0"		, tr, true);
		obj_check_set[(int)EFC_BTN.efc1		] = libSprite.searchObj( "checkmark_effect1"		, tr, true);
		obj_check_set[(int)EFC_BTN.efc2		] = libSprite.searchObj( "checkmark_effect2"		, tr, true);
		obj_check_set[(int)EFC_BTN.efc3		] = libSprite.searchObj( "checkmark_effect3"		, tr, true);

		obj_check_set[(int)EFC_BTN.bgm_r	] = libSprite.searchObj( "checkmark_bgm0"			, tr, true);
		obj_check_set[(int)EFC_BTN.bgm1		] = libSprite.searchObj( "checkmark_bgm1"			, tr, true);
		obj_check_set[(int)EFC_BTN.bgm2		] = libSprite.searchObj( "checkmark_bgm2"			, tr, true);
		obj_check_set[(int)EFC_BTN.bgm3		] = libSprite.searchObj( "checkmark_bgm3"			, tr, true);

		// Reset and first entries are always shown; entries 2 and 3 are shown below by unlock
		// count.
		obj_check_set[(int)EFC_BTN.efc_r].SetActive ( true );
		obj_check_set[(int)EFC_BTN.efc1	].SetActive ( true );
		obj_check_set[(int)EFC_BTN.bgm_r].SetActive ( true );
		obj_check_set[(int)EFC_BTN.bgm1	].SetActive ( true );

		//---------------------
		// 2種+シークレット
		//---------------------

		//画像の表示非表示
		obj_btn_set	[(int)EFC_BTN.efc2	].SetActive ( max_x[0] >= 3 );
		obj_btn_set	[(int)EFC_BTN.efc3	].SetActive ( max_x[0] >= 4 );
		obj_check_set[(int)EFC_BTN.efc2	].SetActive ( max_x[0] >= 3 );
		obj_check_set[(int)EFC_BTN.efc3	].SetActive ( max_x[0] >= 4 );

		// Placeholders are the exact opposite of the real buttons, so each slot shows one or the
		// other.
		libSprite.searchObj( "btn_effect_unknown2"		, tr, true).SetActive ( max_x[0] < 3 );
		libSprite.searchObj( "btn_effect_unknown3"		, tr, true).SetActive ( max_x[0] < 4 );

		//BGM２段目
		obj_btn_set	[(int)EFC_BTN.bgm2	].SetActive ( max_x[1] >= 3 );
		obj_btn_set	[(int)EFC_BTN.bgm3	].SetActive ( max_x[1] >= 4 );
		obj_check_set[(int)EFC_BTN.bgm2	].SetActive ( max_x[1] >= 3 );
		obj_check_set[(int)EFC_BTN.bgm3	].SetActive ( max_x[1] >= 4 );

		libSprite.searchObj( "btn_bgm_unknown2"		, tr, true).SetActive ( max_x[1] < 3 );
		libSprite.searchObj( "btn_bgm_unknown3"		, tr, true).SetActive ( max_x[1] < 4 );

		// These come from obj_lang_set, which MenuAll.init sets to the "ope" child before calling
		// initMenu.
		obj_btn_set[(int)EFC_BTN.ope_a	] = libSprite.searchObj( "ope_a_ok"		, obj_lang_set.transform, true);
		obj_btn_set[(int)EFC_BTN.ope_b	] = libSprite.searchObj( "ope_b_back"		, obj_lang_set.transform, true);

		//画像サイズが小さいので、読み込んだ後で大きくする
		for(int i=0; i<(int)EFC_BTN.max; ++i)
		{
			if(i == (int)EFC_BTN.ope_a
			|| i == (int)EFC_BTN.ope_b)
			{
				// The ok and back buttons get a collider from their pivot; the grid buttons get a
				// fixed 192 by 128 area.
				libSprite.setColl_pivot(obj_btn_set[i]);
			}
			else
			{
				libSprite.setCollider(obj_btn_set[i]	, new Vector2(192f,128f));
			}
		}

	}



	//=========================================
	// ----------
	//=========================================
	public override void restart()
	{
		picBtn();
		save_flg = false;
	}

	//=========================================
	// focus画像を作品位置に出す
	//=========================================
	private void picBtn()
	{
		// Each focus bool is true only for the cell under the cursor; for example x = 2, y = 1
		// lights only bgm2.
		libAnim.setBool( obj_btn_set[(int)EFC_BTN.efc_r	], "b_on", nows_y == 0 && nows_x == 0);
		libAnim.setBool( obj_btn_set[(int)EFC_BTN.efc1	], "b_on", nows_y == 0 && nows_x == 1);
		libAnim.setBool( obj_btn_set[(int)EFC_BTN.efc2	], "b_on", nows_y == 0 && nows_x == 2);
		libAnim.setBool( obj_btn_set[(int)EFC_BTN.efc3	], "b_on", nows_y == 0 && nows_x == 3);

		libAnim.setBool( obj_btn_set[(int)EFC_BTN.bgm_r	], "b_on", nows_y == 1 && nows_x == 0);
		libAnim.setBool( obj_btn_set[(int)EFC_BTN.bgm1	], "b_on", nows_y == 1 && nows_x == 1);
		libAnim.setBool( obj_btn_set[(int)EFC_BTN.bgm2	], "b_on", nows_y == 1 && nows_x == 2);
		libAnim.setBool( obj_btn_set[(int)EFC_BTN.bgm3	], "b_on", nows_y == 1 && nows_x == 3);



		// Checkmarks follow the stored choices, not the cursor.
		libAnim.setBool( obj_check_set[(int)EFC_BTN.efc_r	], "b_on", sele_efc == 0);
		libAnim.setBool( obj_check_set[(int)EFC_BTN.efc1	], "b_on", sele_efc == 1);
		libAnim.setBool( obj_check_set[(int)EFC_BTN.efc2	], "b_on", sele_efc == 2);
		libAnim.setBool( obj_check_set[(int)EFC_BTN.efc3	], "b_on", sele_efc == 3);

		libAnim.setBool( obj_check_set[(int)EFC_BTN.bgm_r	], "b_on", sele_bgm == 0);
		libAnim.setBool( obj_check_set[(int)EFC_BTN.bgm1	], "b_on", sele_bgm == 1);
		libAnim.setBool( obj_check_set[(int)EFC_BTN.bgm2	], "b_on", sele_bgm == 2);
		libAnim.setBool( obj_check_set[(int)EFC_BTN.bgm3	], "b_on", sele_bgm == 3);
	}

	//=========================================
	// カーソル移動・補正
	//=========================================
	private void chgCursor(int plsx, int plsy)
	{
		nows_x += plsx;
		nows_y += plsy;


		//---------------
		// 0/1の移動
		//---------------
		if(nows_y < 0)
		{
			// With only two rows, moving up from row 0 lands on row 1 and moving down from row 1
			// lands on row 0.
			nows_y = 1;
		}
		if(nows_y > 1)
		{
			nows_y = 0;
		}

		//---------------
		//座標補正
		//---------------

		if(nows_x < 0)
		{
			// The bound is the length of the row after the vertical move: moving down from x = 3
			// on a full effect row onto a music row with max_x[1] = 2 gives 3 >= 2, so x becomes
			// 0.
			nows_x = max_x[nows_y]-1;
		}
		if(nows_x >= max_x[nows_y])
		{
			nows_x = 0;
		}


		// The cursor sound also plays for chgCursor(0,0), which taps use to move focus.
		gmDat.sePush(gmDat.GMSE.m_cursor);

		picBtn();
	}

	//=========================================
	// ----------
	//=========================================
	private void cont_ActBack()
	{
		gmDat.sePush(gmDat.GMSE.m_back);

		// The popup is shown, and the stage menu opened, right away without waiting on it.
		if(save_flg)
		{
			//セーブアイコン開始
			libSingle<canvasField>.Instance.popSave_Push(
				()=>{
				}
			);
		}

		_manager.pushMenu(ManagerMenu.MENU_SET.stage);
	}

	//=========================================
	// ----------
	//=========================================
	private void cont_ActSele()
	{
		if(nows_y == 0)
		{
			// Confirming the entry already chosen does nothing: no sound, no save flag, no BGM
			// change.
			if(nows_x == sele_efc)
			{
				//既に選択してあった
				return;
			}
		}
		else
		{
			if(nows_x == sele_bgm)
			{
				//既に選択してあった
				return;
			}
		}
		
		gmDat.sePush(gmDat.GMSE.m_okn);
		save_flg = true;

		// Index of the confirmed button in obj_btn_set, 4 + x for the music row, used for its hit
		// trigger.
		int sele_chr = 1;

		if(nows_y == 0)
		{
			//エフェクト設定
			sele_chr = nows_x;
			sele_efc = nows_x;

			gmDat.otherdSet(gmDat.OTHERD_OPT_EFC, sele_efc);
		}
		else
		{
			//BGM設定
			sele_chr = 4 + nows_x;
			sele_bgm = nows_x;

			gmDat.otherdSet(gmDat.OTHERD_OPT_BGM, sele_bgm);
		}

		//--------------------------
		// BGMの変更
		//--------------------------
		if(nows_y == 1)
		{
			// Column 0, the music reset, starts no track here; only columns 1 to 3 change the
			// music.
			switch(nows_x)
			{
				case 1 : libSingle<libSound>.Instance.PlayBGM("bgm_play1"	,0.9f); break;
				case 2 : libSingle<libSound>.Instance.PlayBGM("bgm_play2"	,0.9f); break;
				case 3 : libSingle<libSound>.Instance.PlayBGM("bgm_play3"	,0.9f); break;
			}
		}

		libAnim.setTrigger( obj_btn_set[sele_chr], "t_hit");

		picBtn();
	}




	//=========================================
	// 
	//=========================================
	public override void updateMenu()
	{


		//============================
		// タッチ
		//============================
		if(libTouch.touchDown(0))
		{
			if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)EFC_BTN.ope_a], 0))
			{
				libSprite.addEffect(obj_btn_set[(int)EFC_BTN.ope_a]);
				cont_ActSele();
			}
			else
			if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)EFC_BTN.ope_b], 0))
			{
				libSprite.addEffect(obj_btn_set[(int)EFC_BTN.ope_b]);
				cont_ActBack();
			}
			else
			{
				for(int y=0; y<2; ++y)
				{
					for(int x=0; x<max_x[y]; ++x)
					{
						// The same 4*y + x mapping, tested only over unlocked columns so hidden
						// buttons cannot be tapped.
						int sele = y == 0 ? 0 : 4;
						sele += x;

						if(libSingle<canvasField>.Instance.touchObj(obj_btn_set[sele], 0))
						{
							// A tap on the focused button confirms it; a tap elsewhere only moves
							// focus there.
							if(nows_x == x
							&& nows_y == y
							){
								cont_ActSele();
							}
							else
							{
								nows_x = x;
								nows_y = y;
								chgCursor(0,0);
								picBtn();
							}
						}
					}
				}
			}
		}



		//============================
		// キー
		//============================
		if(gmDat.nowTouchUI()) { return; }	//アニメーション中は操作受付しない

		// The else chain lets at most one pad action run per frame, with confirm and back taking
		// priority over movement.
		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.A, libCon.Player.no1)){ cont_ActSele();}
		else
		if(libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.B, libCon.Player.no1)){ cont_ActBack();}
		else
		if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.UP, libCon.Player.no1)){ chgCursor( 0,-1);}
		else
		if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.DOWN, libCon.Player.no1)){ chgCursor( 0, 1); }
		else
		if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.LEFT, libCon.Player.no1)){ chgCursor(-1, 0);}
		else
		if(libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.RIGHT, libCon.Player.no1)){ chgCursor( 1, 0);}
	}
}
