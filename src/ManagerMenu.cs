/*
 * Runs the menu scene by keeping one page object per MENU_SET slot and showing one page at a time,
 * tracked in now_menu. pushMenu first has the shown page play its closing animation, then calls
 * itself again from that callback, so a switch always waits for the old page to finish. A page
 * gets its MenuAll subclass added on its first open, marked in flg_menu_set, and later opens call
 * restart instead. The stage popup is driven apart by Popup_start, Popup_gameplay and Popup_end,
 * which turn the camera blur on and off around it.
 */
using UnityEngine;



public class ManagerMenu : gmManager {

	/// <summary>
	/// Values double as indexes into the per-slot arrays and max is their length; no (-1) means no
	/// page is shown and must never be used as an index.
	/// </summary>
	public	enum MENU_SET
	{
		no	= -1,	// 未定義
		stage = 0,
		options,
		effect,
		howto,
		pop_stage,	//stageの調整だけ特殊で

		max
	}

	[SerializeField]
	[EnumListLabel(typeof(MENU_SET))]
	private		GameObject[]	obj_menu_set = new GameObject[(int)MENU_SET.max];

	/// <summary>
	/// Set on a slot's first open so its component is added only once; later opens reuse that
	/// component.
	/// </summary>
	private		bool[]			flg_menu_set = new bool[(int)MENU_SET.max];
	private		MENU_SET		now_menu = MENU_SET.no;

	[SerializeField]
	[EnumListLabel(typeof(libLang.LANG))]
	private		GameObject[]	objlang_m_option;

	[SerializeField]
	[EnumListLabel(typeof(libLang.LANG))]
	private		GameObject[]	objlang_m_effect;

	[SerializeField]
	private		BlurEffects.Blur		camera_blur_scp;

	//=========================================
	// 開始
	//=========================================
	public override void startEx()
	{ 
		init("ui_Canvas");



		//---------------------
		// 言語部分の切り替え
		//---------------------

		for(int i=0; i<objlang_m_effect.Length; i++)
		{
			// Only the variant for the current language survives; the others are destroyed before
			// the survivor is put in its slot.
			if(i != (int)libLang.getLang()) { Destroy(objlang_m_effect[i]);}
		}
		for(int i=0; i<objlang_m_option.Length; i++)
		{
			if(i != (int)libLang.getLang()) { Destroy(objlang_m_option[i]);}
		}

		// The options and effect slots are filled here from the language arrays, replacing
		// whatever the serialized array held for them.
		obj_menu_set[(int)MENU_SET.options	] = objlang_m_option[(int)libLang.getLang()];
		obj_menu_set[(int)MENU_SET.effect		] = objlang_m_effect[(int)libLang.getLang()];

		obj_menu_set[(int)MENU_SET.options	].SetActive(false);
		obj_menu_set[(int)MENU_SET.effect		].SetActive(false);

		//---------------------

		pushMenu(MENU_SET.stage);


		//---------------------
		// BGM
		//---------------------

		gmDat.bgmPush(false);
	}

	//=========================================
	// 
	//=========================================
	public void pushMenu(MENU_SET push)
	{
		if(now_menu != MENU_SET.no)
		{
			// 表示中なら非表示アニメ
			obj_menu_set[(int)now_menu].GetComponent<MenuAll>().endPush(
				()=>
				{
					// now_menu still names the old page here and must be cleared before the
					// recursive call, or that call would take this branch and close the page
					// again.
					obj_menu_set[(int)now_menu].SetActive(false);

					now_menu = MENU_SET.no;

					//次のメニューを開く
					pushMenu(push);
				}
			);

			return;
		}


		//start

		libGame.log("push Menu " + push);

		now_menu = push;


		//オープン
		obj_menu_set[(int)push].SetActive(true);


		// First open adds the page's component, whose init ends by calling restart itself.
		if(flg_menu_set[(int)push] == false)
		{
			flg_menu_set[(int)push] = true;
			switch(push)
			{
				// No component is added for pop_stage here; Popup_start adds MenuPopup to that
				// slot.
				case MENU_SET.pop_stage :
					// Menu_Stage内でオープンをやるので、ここではやらない
					break;


				case MENU_SET.stage		: obj_menu_set[(int)MENU_SET.stage		].AddComponent<MenuStage	>().init(this, push);	break;
				case MENU_SET.options	: obj_menu_set[(int)MENU_SET.options	].AddComponent<MenuOption	>().init(this, push);	break;
				case MENU_SET.howto		: obj_menu_set[(int)MENU_SET.howto		].AddComponent<MenuHowto	>().init(this, push);	break;
				case MENU_SET.effect	: obj_menu_set[(int)MENU_SET.effect		].AddComponent<MenuEffect	>().init(this, push);	break;
			}
		}
		else
		{
			obj_menu_set[(int)now_menu].GetComponent<MenuAll>().restart();
		}
	}



	//=========================================================
	// 
	//=========================================================
	public void Popup_start()
	{
		int pop_set = (int)MENU_SET.pop_stage;
	
		// Blur stays on while the popup is up; the callback in Popup_end turns it off.
		camera_blur_scp.enabled = true;
	
		obj_menu_set[pop_set].SetActive(true);
	
		if(flg_menu_set[pop_set] == false)
		{
			flg_menu_set[pop_set] = true;
			obj_menu_set[pop_set].AddComponent<MenuPopup>().init(this);
		}
		else
		{
			obj_menu_set[pop_set].GetComponent<MenuPopup>().restart();
		}
	}

	//===================================
	// ステージスタート
	//===================================
	public void Popup_gameplay()
	{
		//セーブデータを削除
		gmDat.contDel();

		libSingle<canvasField>.Instance.nextChg_Save();

		// The scene change is run through the page held in now_menu, not through the popup slot.
		obj_menu_set[(int)now_menu].GetComponent<MenuAll>().scenePush(
			canvasField.GSTATE.GAME_PLAY
		);
	}

	//===================================
	// PopupEnd
	//===================================
	public void Popup_end()
	{
		int pop_set = (int)MENU_SET.pop_stage;

		libAnim.setTrigger(obj_menu_set[pop_set] , "t_end");
		// The popup is hidden and blur removed only in the callback keyed to "exit", after the
		// "t_end" trigger above, and the stage page is then told to reopen its popup state.
		obj_menu_set[pop_set].AddComponent<Obj_endact>().pushAct(
			()=>
			{
				obj_menu_set[(int)MENU_SET.pop_stage].SetActive(false);
				camera_blur_scp.enabled = false;

				//リスタート
				obj_menu_set[(int)MENU_SET.stage].GetComponent<MenuStage>().re_popup();
			}
			,false
			, "exit"
		);
	}


	//=========================================
	// 変化時
	//=========================================
	public void changeMenu()
	{
		libGame.log("change Menu");
	}

	//=========================================
	// 更新
	//=========================================
	public override void updateEx() { 
	}






}
