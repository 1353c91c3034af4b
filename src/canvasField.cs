using UnityEngine;
using UnityEngine.SceneManagement;


//シングルトン
/// <summary>
/// Kept across scenes: scene changes with their cover, the loading and saving icons, the puzzle and
/// sprite holder (pfQuesSet) and the shared touch test.
/// </summary>
public class canvasField : libSingle<canvasField>
{
	public enum GSTATE
	{
		LOGO = 0,
		TITLE,
		MN_STAGE,
		GAME_PLAY,
	}
	/// <summary>
	/// Each language's pages run on from its first, as ListSA numbers them.
	/// </summary>
	public enum IMG_HOWTO
	{
		howto_en_1 = ListSA.HOWTO_HOWTO_EN_1,
		howto_jp_1 = ListSA.HOWTO_HOWTO_JP_1,
	}
	static readonly string[] scene_name = {
		ListSceneName.swLogoScene,
		ListSceneName.swTitleScene,
		ListSceneName.swMenuScene,
		ListSceneName.swGameScene,
	};

	pfQuesSet		ques_set;
	GameObject		obj_loading;

	bool			cover_now;
	bool			next_save;
	bool			next_load;
	System.Action	scene_cb;

	private void Awake()
	{
		if (this != Instance)
		{
			Destroy(this);
			return;
		}
		gameObject.name = "canvasField";
		DontDestroyOnLoad(gameObject);
		SceneManager.sceneLoaded += sceneEnd;
	}

	//=========================================
	// 起動時の読込
	//=========================================
	public void PushStart()
	{
		libAddressLoad.loadPrefabAsb("pfQuesSet", (GameObject obj) =>
		{
			ques_set = obj.AddComponent<pfQuesSet>();
		}, transform);
		libSingle<libSound>.Instance.loadStart();
	}

	/// <summary>
	/// Shows the loading icon. first marks the boot load; either way the icon ends when what it waits
	/// on is done: popLoad_waitNow turning true, or the scene change.
	/// </summary>
	public void popLoad_Start(bool first)
	{
		if (obj_loading != null) { return; }
		obj_loading = libSprite.loadPrefab(ListResFile.PREFAB_LOADING_GROUP, transform, "loading_group");
	}
	public bool popLoad_waitNow()
	{
		if (ques_set == null || !libSingle<libSound>.Instance.loadEnd()) { return false; }
		popLoad_End();
		return true;
	}
	void popLoad_End()
	{
		if (obj_loading == null) { return; }
		libAnim.setTrigger(obj_loading, ListAnimParam.LOADING_GROUP_T_END);
		obj_loading.AddComponent<Obj_endact>().pushAct(() => { }, true, "exit");
		obj_loading = null;
	}

	//=========================================
	// シーン変更
	//=========================================
	public void chgFirstScene()
	{
		chgScene(GSTATE.TITLE, () => { });
	}

	/// <summary>
	/// Covers the screen, saves or shows loading when asked for, loads the scene and calls end_cb
	/// once it is in. flg asks for the fade cover; without fade art both take the same path.
	/// </summary>
	public void chgScene(GSTATE st, System.Action end_cb, bool flg = false)
	{
		cover_now = true;
		scene_cb = end_cb;
		if (next_save)
		{
			next_save = false;
			popSave_Push(() => { });
		}
		if (next_load)
		{
			next_load = false;
			popLoad_Start(false);
		}
		libSceneAct.LoadScene(scene_name[(int)st]);
	}
	void sceneEnd(Scene scene, LoadSceneMode mode)
	{
		if (!cover_now) { return; }
		cover_now = false;
		popLoad_End();
		scene_cb?.Invoke();
	}

	public void nextChg_Save()
	{
		next_save = true;
	}
	public void nextChg_Load()
	{
		next_load = true;
	}
	public bool nowCoverAct()
	{
		return cover_now;
	}

	/// <summary>
	/// Saves at once and shows the saving icon; cb runs when the icon ends.
	/// </summary>
	public void popSave_Push(System.Action cb)
	{
		libSingle<libMngSave>.Instance.dataSave();
		GameObject obj = libSprite.loadPrefab(ListResFile.PREFAB_SAVING_GROUP, transform, "saving_group");
		libAnim.setTrigger(obj, ListAnimParam.SAVING_GROUP_T_END);
		obj.AddComponent<Obj_endact>().pushAct(cb, true, "exit");
	}

	//=========================================
	// タッチ、画像
	//=========================================
	public bool touchObj(GameObject obj, int tno = 0)
	{
		return libSprite.chkTouchObj(obj, tno, false);
	}

	public void chgImg(GameObject obj, int sp_no)
	{
		ques_set.spr_chgp.chgImg(obj, sp_no);
	}
	public void chgHowto(GameObject obj, int no)
	{
		ques_set.spr_howto.chgImg(obj, no);
	}
	public libSprite getMasterAtlas()
	{
		return (ques_set == null) ? null : ques_set.spr_chgp;
	}

	//=========================================
	// 問題データ（一問ずつ一度だけ読む）
	//=========================================
	public gmQuesXml getQues(int qno)
	{
		if (ques_set.ques_data[qno] == null)
		{
			ques_set.ques_data[qno] = new gmQuesXml();
			ques_set.ques_data[qno].getQues(qno);
		}
		return ques_set.ques_data[qno];
	}
}
