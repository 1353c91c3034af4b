/*
 * Base for the menu pages: ManagerMenu adds a subclass to a page object and calls init, which
 * finds the page's header, body group and language-dependent child, then calls the subclass hooks
 * initMenu and restart in that order. act_now keeps updateMenu from running while the body group's
 * opening or closing animation plays, and Update also skips every frame while canvasField reports
 * its cover active. endPush fires the closing triggers and runs the caller's callback once the
 * body group finishes, or at once when the page has no body group.
 */
using UnityEngine;
using DG.Tweening;
using System;


public class MenuAll : MonoBehaviour
{
	public		ManagerMenu	_manager;

	private		GameObject	menu_top;
	private		GameObject	menu_body_group;
	public		GameObject	obj_lang_set;


	private		bool		act_now;

	//=========================================
	// 
	//=========================================
	public void init(ManagerMenu manager, ManagerMenu.MENU_SET mn_set)
	{
		libGame.log("MenuAll " + mn_set);

		_manager = manager;


		// Slots not listed leave menu_top null, which endPush checks before use.
		switch(mn_set)
		{
				//---------------------------
				// タイトルあり
				// バナー処理には、タイトルテキストが必要になる
				//---------------------------
				case ManagerMenu.MENU_SET.stage	:
					{
						menu_top = libSprite.searchObj("stage_line_deco"	, this.transform, false);	//ここも変化する可能性が高い
					}
					break;

				//---------------------------
				// タイトルなし
				//---------------------------
				case ManagerMenu.MENU_SET.options	:
				case ManagerMenu.MENU_SET.effect	:
				case ManagerMenu.MENU_SET.howto	:
					{
						menu_top = libSprite.searchObj("menu_top_deco_page"	, this.transform, false);	//ページ送りはここに入る
					}
					break;
		}

		menu_body_group	= libSprite.searchObj("menu_body_group"	, this.transform, false);
		if(menu_body_group != null)
		{
			// Input stays blocked from here until the body group's callback keyed to "wait" clears
			// the flag.
			chg_actNow(true);
			menu_body_group.AddComponent<Obj_endact>().pushAct(
				()=>
				{
					//menu_body_groupがisPauseになったらこの操作実行
					chg_actNow(false);
				}
				,false
				, "wait"
			);
		}

		//---------------
		// Scroll Viewを探す
		//---------------

		// Without a body group, body is looked for under the page itself.
		GameObject body = libSprite.searchObj("body" , menu_body_group != null ? menu_body_group.transform : this.transform, false);

		// Options and effect take the "ope" child, which MenuEffect needs for its ok and back
		// buttons; other slots leave obj_lang_set null.
		switch(mn_set)
		{
			case ManagerMenu.MENU_SET.stage		:
			case ManagerMenu.MENU_SET.howto		:
					obj_lang_set = libLang.searchOne(body);
				break;

			case ManagerMenu.MENU_SET.options	:
			case ManagerMenu.MENU_SET.effect	:
				obj_lang_set = libSprite.searchObj("ope", body.transform, true);
				libGame.log("obj_lang_set " + obj_lang_set);
				break;
		}


		//---------------


		initMenu(body);
		// restart comes after initMenu so the subclass has found its objects before it redraws
		// them.
		restart();
	}


	//=========================================
	// 消えるアニメ
	//=========================================
	public void endPush(System.Action end_cb)
	{
		chg_actNow(true);

		if(menu_top != null)
		{
			libAnim.setTrigger(menu_top, "t_end");
		}

		if(menu_body_group != null)
		{
			libAnim.setTrigger(menu_body_group, "t_end");
			menu_body_group.AddComponent<Obj_endact>().pushAct(
				()=>
				{
					// The caller's callback runs before input is unblocked; for ManagerMenu that
					// callback deactivates this page and opens the next.
					end_cb();
					chg_actNow(false);
				}
				,false
				,"exit"
			);
		}
		else
		{
			end_cb();
		}
	}

	//=========================================
	// Scene変更
	//=========================================
	public void scenePush(canvasField.GSTATE go_st, System.Action end_cb = null)
	{
		// The scene change starts after a 0.5 second delay; end_cb, if given, runs from chgScene's
		// own callback.
		libGame.waitAction(
			0.5f
			,()=>{
				libSingle<canvasField>.Instance.chgScene(
					go_st
					, ()=>{
						if(end_cb != null) { end_cb(); }
					}
					, true
				);
			}
		);
	}


	//=========================================
	// 
	//=========================================
	public void chg_actNow(bool flg)
	{
		act_now = flg;
	}


	//=========================================
	// 開始
	//=========================================
	private		void Start () { }

	//=========================================
	// 更新
	//=========================================
	private void Update()
	{
		//フェード中なら何もしない
		if(libSingle<canvasField>.Instance != null
		&& libSingle<canvasField>.Instance.nowCoverAct()
		){
			return;
		}

		if(act_now) { return; }

		updateMenu();
	}

	//=========================================
	// ----------
	//=========================================
	public virtual void initMenu(GameObject body) { }
	public virtual void restart() { }
	public virtual void updateMenu() { }

}
