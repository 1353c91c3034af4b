/*
 * Drives the stage-select menu: 300 stages shown ten per page over 30 pages, with each block of
 * ten pages forming one of three modes. initMenu finds the buttons, labels and digit images and
 * sets their colliders. restart and the page animation then redraw the stage buttons, selection
 * highlight, page number and continue marker from now_page, now_sele and cont_stage. updateMenu
 * turns wheel, touch and pad input into page changes, selection moves, mode cycling, the continue
 * jump or starting a stage. Every page change runs through picPageAnim, which holds
 * chg_actNow(true) until the group's out and in animations finish.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuStage : MenuAll
{
    /// <summary>
    /// Slot indexes into obj_btn_set, with max giving the array length. initMenu loops from ope_a
    /// to ope_b, so those four entries must stay contiguous and in this order.
    /// </summary>
    enum STAGE_BTN : int
    { none = -1, left, right, difficulty, ope_a, ope_pm, ope_y, ope_b, max };

    /// <summary>
    /// Stages per page. It is also the digit base 10 in picNumParts and the number of pages per
    /// mode in getMode and chgDifficulty.
    /// </summary>
    const int STAGE_NUM_MAX = 10;
    [SerializeField]
    [EnumListLabelAttribute(typeof(STAGE_BTN))]
    GameObject[] obj_btn_set = new GameObject[(int)STAGE_BTN.max];

    /// <summary>
    /// Each slot has an uncleared and a cleared variant. picStageInfo points obj_stage_btn[i] at
    /// whichever one is active for the current page, and the highlight and touch code use only
    /// obj_stage_btn.
    /// </summary>
    [SerializeField]
    GameObject[] obj_stage_noclear_btn = new GameObject[STAGE_NUM_MAX];
    [SerializeField]
    GameObject[] obj_stage_after_btn = new GameObject[STAGE_NUM_MAX];
    [SerializeField]
    GameObject[] obj_stage_btn = new GameObject[STAGE_NUM_MAX];
    [SerializeField]
    GameObject obj_stage_group;
    [SerializeField]
    GameObject obj_stage_mode;
    [SerializeField]
    GameObject obj_page_set;
    /// <summary>
    /// Current page, from 0 to page_max-1; page p holds questions p*10 to p*10+9.
    /// </summary>
    int now_page;
    int page_max;

    /// <summary>
    /// Selected slot on the current page, from 0 to 9.
    /// </summary>
    int now_sele;
    /// <summary>
    /// Question number to resume, or -1 when there is nothing to continue. Every continue path
    /// checks for a negative value first.
    /// </summary>
    int cont_stage = -1;


    [SerializeField]
    GameObject obj_ope_cont;
    [SerializeField]
    GameObject obj_cont_set;
    //=============================================================
    // menu init.
    //=============================================================
    public override void initMenu(GameObject body)
    {
        // Splits the current question number into page and slot; for example, 127 gives page 12,
        // slot 7.
        int ques_num = gmDat.now_qno;
        now_page = ques_num / STAGE_NUM_MAX;
        page_max = 30;
        now_sele = ques_num % STAGE_NUM_MAX;

        if (gmDat.contFlg()) cont_stage = gmDat.contStg();
        else cont_stage = -1;

        libLang.searchOne(gameObject);

        Transform par_body = body.transform;
        obj_btn_set[(int)STAGE_BTN.left] = libSprite.searchObj("btn_arrow_left", transform, true);
        obj_btn_set[(int)STAGE_BTN.right] = libSprite.searchObj("btn_arrow_right", transform, true);
        obj_btn_set[(int)STAGE_BTN.difficulty] = libSprite.searchObj("btn_difficulty", par_body, true);
        for (int i = 0; i < STAGE_NUM_MAX; i++)
        {
            obj_stage_noclear_btn[i] = libSprite.searchObj(string.Format("btn_stage_{0:00}", i + 1), par_body, true);
            obj_stage_after_btn[i] = libSprite.searchObj(string.Format("btn_stage_after_{0:00}", i + 1), par_body, true);
        }
        obj_stage_mode = libSprite.searchObj("stage_mode", obj_lang_set.transform, true);
        obj_ope_cont = libSprite.searchObj("ope_stage_b_continue", obj_lang_set.transform, true);
        // The B continue prompt is hidden when no stage can be continued. The ope_b entry below is
        // looked up under the same name.
        if (cont_stage < 0) obj_ope_cont.SetActive(false);
        obj_cont_set = libSprite.searchObj("icon_continue", par_body, true);


        obj_stage_group = libSprite.searchObj("stage_button_group", par_body, true);
        obj_page_set = libSprite.searchObj("page_set", transform, true);
        // The total page count is drawn once, as two digits; only font_now changes later, in
        // picPageInfo.
        picNumParts(libSprite.searchObj("font_all", obj_page_set.transform, true), page_max, 2, 112);


        GameObject cleared_set = libSprite.searchObj("cleared_set", transform, true);
        // Cleared-stage count and the fixed total of 300, three digits each.
        picNumParts(libSprite.searchObj("font_now", cleared_set.transform, true), gmDat.get_QuesClearNum(), 3, 112);
        picNumParts(libSprite.searchObj("font_all", cleared_set.transform, true), 300, 3, 112);

        // col base rect setting.
        libSprite.setCollider(obj_btn_set[(int)STAGE_BTN.left], gmDat.BTN_LR_SIZE);
        libSprite.setCollider(obj_btn_set[(int)STAGE_BTN.right], gmDat.BTN_LR_SIZE);
        // The difficulty collider takes its offset and size from the stage_x_frame_1 child instead
        // of a fixed size.
        RectTransform diff_fr = libSprite.searchObj("stage_x_frame_1", obj_btn_set[(int)STAGE_BTN.difficulty].transform, false).GetComponent<RectTransform>();
        libSprite.setCollider(obj_btn_set[(int)STAGE_BTN.difficulty], new Vector2(diff_fr.localPosition.x, diff_fr.localPosition.y), new Vector2(diff_fr.sizeDelta.x, diff_fr.sizeDelta.y));
        for (int i = 0; i < STAGE_NUM_MAX; i++)
        {
            libSprite.setCollider(obj_stage_noclear_btn[i], new Vector2(200f, 200f));
            libSprite.setCollider(obj_stage_after_btn[i], new Vector2(200f, 200f));
        }
        // language.
        obj_btn_set[(int)STAGE_BTN.ope_a] = libSprite.searchObj("ope_a_ok", obj_lang_set.transform, true);
        obj_btn_set[(int)STAGE_BTN.ope_pm] = libSprite.searchObj("ope_stage_minus_options", obj_lang_set.transform, true);
        obj_btn_set[(int)STAGE_BTN.ope_y] = libSprite.searchObj("ope_stage_y_effect", obj_lang_set.transform, true);
        obj_btn_set[(int)STAGE_BTN.ope_b] = libSprite.searchObj("ope_stage_b_continue", obj_lang_set.transform, true);
        // to center.
        for (int i = (int)STAGE_BTN.ope_a; i <= (int)STAGE_BTN.ope_b; i++) libSprite.setColl_pivot(obj_btn_set[i]);
    }

    //=============================================================
    //	menu start.
    //=============================================================	
    public override void restart()
    {
        // picStageInfo must run before picStageBtn and picStageCont, because it decides which
        // variant obj_stage_btn refers to.
        picStageInfo();
        picStageBtn();
        picPageInfo();
        picStageCont();
    }
    int getQno(int xx)
    {
        // Converts a slot to a question number; for example, page 12, slot 7 gives 127.
        return now_page * STAGE_NUM_MAX + xx;
    }
    int getMode()
    {
        // Each block of ten pages is one mode, wrapped to 0..2; for example, page 12 gives mode 1
        // and page 25 gives mode 2.
        return (now_page / STAGE_NUM_MAX) % 3;
    }
    /// <summary>
    /// Draws num as keta digits, with font_1 as the ones digit, font_2 as the tens, and so on. Each
    /// image gets sprite index sp_a plus its digit, so num 47 with keta 2 gives font_1 sp_a+7 and
    /// font_2 sp_a+4. Digits above keta are dropped.
    /// </summary>
    void picNumParts(GameObject obj, int num, int keta, int sp_a)
    {
        for (int i = 0; i < keta; i++)
        {
            libSingle<canvasField>.Instance.chgImg(libSprite.searchObj("font_" + (i + 1).ToString(), obj.transform, true), sp_a + (num / ((int)Mathf.Pow(STAGE_NUM_MAX, i))) % STAGE_NUM_MAX);
        }
    }

    void picPageInfo()
    {
        // Sets the mode animation and shows the page number one-based, as two digits.
        libAnim.setInt(obj_stage_mode, "i_mode", getMode());
        picNumParts(libSprite.searchObj("font_now", obj_page_set.transform, true), now_page + 1, 2, 102);
    }
    void picStageInfo()
    {
        for (int i = 0; i < STAGE_NUM_MAX; i++)
        {
            // A time above zero marks the stage as cleared. It selects the cleared variant and is
            // drawn as five digits when the timer display flag is on.
            int tt = gmDat.get_StgTime(getQno(i));
            // Both variants are hidden first, so after a page change only the chosen one stays
            // active.
            obj_stage_noclear_btn[i].SetActive(false);
            obj_stage_after_btn[i].SetActive(false);
            if (tt > 0) obj_stage_btn[i] = obj_stage_after_btn[i];
            else obj_stage_btn[i] = obj_stage_noclear_btn[i];
            obj_stage_btn[i].SetActive(true);
            // Stage labels are one-based, three digits.
            picNumParts(libSprite.searchObj("stage_font", obj_stage_btn[i].transform, true), getQno(i) + 1, 3, 102);

            GameObject kigen = libSprite.searchObj("time_font", obj_stage_btn[i].transform, true);
            kigen.SetActive(gmDat.timerPic_Flg() && (tt > 0));
            if (tt > 0) picNumParts(kigen, tt, 5, 112);
        }
    }
    void picStageBtn()
    {
        for (int i = 0; i < STAGE_NUM_MAX; i++) libAnim.setBool(obj_stage_btn[i], "b_on", now_sele == i);
    }
    void picStageCont()
    {
        // With no continue stage, the icon and the prompt keep the state initMenu left them in.
        if (cont_stage < 0) return;
        // On another page, the icon is hidden and the B prompt's b_on is set. On the continue
        // page, it is the other way round and the icon is moved onto the slot.
        if (now_page != (cont_stage / STAGE_NUM_MAX))
        {
            obj_cont_set.SetActive(false);
            libAnim.setBool(obj_ope_cont, "b_on", true);
            return;
        }
        obj_cont_set.SetActive(true);
        libAnim.setBool(obj_ope_cont, "b_on", false);

        // One row per slot 0 to 9, holding the continue icon's x, y and rotation.
        float[,] is_btn_pos_r =
        {
            {-563.2f,  -316.2f,  -25f ,},
            {-398.9f,  -221.6f,  -20f ,},
            {-330.4f,  -398.4f,  -15f ,},
            {-185.7f,  -270.6f,  -10f ,},
            {-107f,  -447.3f,  -5f ,},
            {112.4f,  -446.8f,  5f ,},
            {191f,  -269.7f,  10f ,},
            {335.6f,  -397f,  15f ,},
            {404f,  -219.8f,  20f ,},
            {568.1f,  -314f,  25f ,},
        
        };
        // The continue stage's slot on its page picks the row.
        int bi = cont_stage % STAGE_NUM_MAX;
        libSprite.chgPos(obj_cont_set, new CPoint(is_btn_pos_r[bi, 0], is_btn_pos_r[bi, 1]));
        libSprite.chgRotate(obj_cont_set, is_btn_pos_r[bi, 2]);
    }

    //=============================================================
    // function
    //=============================================================
    void chgStgSele(int pls)
    {
        now_sele += pls;
        // Selection wraps within 0 to 9, so moving back from slot 0 gives 9 and moving on from 9
        // gives 0.
        if (now_sele < 0) now_sele = 9;
        if (now_sele >= STAGE_NUM_MAX) now_sele = 0;
        gmDat.sePush(gmDat.GMSE.m_cursor);
        picStageBtn();
    }

    void chgPage(int pls)
    {
        int bef_p = now_page;
        now_page += pls;
        // Pages wrap: back from page 0 goes to 29, and forward from 29 goes to 0.
        if (now_page < 0) now_page = page_max - 1;
        if (now_page >= page_max) now_page = 0;
        if (pls < 0) libAnim.setTrigger(obj_btn_set[(int)STAGE_BTN.left], "t_hit");
        if (pls > 0) libAnim.setTrigger(obj_btn_set[(int)STAGE_BTN.right], "t_hit");
        gmDat.sePush(gmDat.GMSE.m_page);
        // A forward move passes true, which picks the _l animation set in picPageAnim.
        picPageAnim((pls > 0), bef_p, now_page);
    }

    void chgDifficulty()
    {
        int bef_p = now_page;
        // Jumps to the first page of the next mode and wraps after mode 2, so page 12 goes to page
        // 20 and page 25 goes to page 0. The selected slot is kept.
        int nn = now_page / STAGE_NUM_MAX;
        nn++;
        if (nn > 2) nn = 0;
        now_page = nn * STAGE_NUM_MAX;
        gmDat.sePush(gmDat.GMSE.m_page);
        libAnim.setTrigger(obj_btn_set[(int)STAGE_BTN.difficulty], "t_hit");
        picPageAnim(true, bef_p, now_page);
    }
    void chgContinue()
    {
        if (cont_stage < 0) return;
        // Does nothing when already on the continue page. Otherwise both page and slot move to the
        // continue stage.
        if (now_page == (cont_stage / STAGE_NUM_MAX)) return;
        int bef_p = now_page;
        now_page = (cont_stage / STAGE_NUM_MAX);
        now_sele = (cont_stage % STAGE_NUM_MAX);
        gmDat.sePush(gmDat.GMSE.m_page);
        // The move counts as forward only when the continue page comes after the current one.
        picPageAnim(bef_p < now_page, bef_p, now_page);
    }

    //-------------------------------
    // 次ページアニメ開始.
    void picPageAnim(bool left, int bef_p, int next_p)
    {
        // Input stays locked from here until the whole sequence ends. The first Obj_endact waits
        // for the out animation's exit tag, redraws, then starts the in animation. The second
        // waits for the wait tag and releases the lock. Both use del_flg false, so only the
        // component is removed, not the group.
        chg_actNow(true);
        string go_param = (left) ? "t_out_l_start" : "t_out_r_start";
        string end_param = (left) ? "t_in_l" : "t_in_r";
        string exit_name = (left) ? "out_l_exit" : "out_r_exit";
        libGame.log("go_param" + go_param + "," + exit_name);
        libAnim.setTrigger(obj_stage_group, go_param);
        obj_stage_group.AddComponent<Obj_endact>().pushAct(() =>
        {
            // The redraw happens while the group is between its out and in animations.
            picStageInfo();
            picStageBtn();
            picStageCont();
            picPageInfo();
            libAnim.setTrigger(obj_stage_group, end_param);
            obj_stage_group.AddComponent<Obj_endact>().pushAct(() =>
            {
                libGame.log("comp end");
                chg_actNow(false);
            }, false, "wait");
        }, false, exit_name);
    }
    //----------------------
    // 各ボタン処理.
    void cont_ActYBtn()
    {
        gmDat.sePush(gmDat.GMSE.m_oky);
        _manager.pushMenu(ManagerMenu.MENU_SET.effect);
    }
    void cont_ActPMBtn()
    {
        gmDat.sePush(gmDat.GMSE.m_oky);
        _manager.pushMenu(ManagerMenu.MENU_SET.options);
    }
    //----------------------
    // 選択したステージへ.
    void cont_ActSele()
    {
        // Locks input, plays the hit animation and stores the chosen question number before
        // deciding what to do.
        gmDat.sePush(gmDat.GMSE.m_oky);
        chg_actNow(true);
        libAnim.setTrigger(obj_stage_btn[now_sele], "t_hit");
        gmDat.quesNoSet(getQno(now_sele));
        // If a different stage is saved for continuing, a popup is shown instead of starting play;
        // re_popup later unlocks input. Choosing the saved stage, or having none saved, starts
        // play directly.
        if ((cont_stage >= 0) && (cont_stage != getQno(now_sele)))
        {
            // ポップアップ.
            _manager.Popup_start();
        }
        else
        {
            scenePush(canvasField.GSTATE.GAME_PLAY, null);
        }
    }

    /// <summary>
    /// Runs when the popup ends: it releases the lock set in cont_ActSele and triggers t_on on the
    /// selected button again.
    /// </summary>
    public void re_popup()
    {
        libGame.log("pop up end");
        chg_actNow(false);
        libAnim.setTrigger(obj_stage_btn[now_sele], "t_on");
    }

    public override void updateMenu()
    {
        // Wheel input is handled first and ends this frame's handling; its value is passed
        // straight to chgPage as the page step.
        int wheel_v = libSingle<libCon>.Instance.WheelAction();
        if (wheel_v != 0)
        {
            chgPage(wheel_v); return;
        }

        if (libTouch.touchDown())
        {
            // Only the first matching control in this chain acts on a touch.
            if (libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)STAGE_BTN.left]))
                chgPage(-1);
            else if (libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)STAGE_BTN.right])) chgPage(1);
            else if (libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)STAGE_BTN.difficulty])) chgDifficulty();
            else if (libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)STAGE_BTN.ope_a]))
            {
                libSprite.addEffect(obj_btn_set[(int)STAGE_BTN.ope_a]);
                cont_ActSele();
            }
            else if (libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)STAGE_BTN.ope_b]))
            {
                libSprite.addEffect(obj_btn_set[(int)STAGE_BTN.ope_b]); chgContinue();
            }
            else if (libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)STAGE_BTN.ope_y]))
            {
                libSprite.addEffect(obj_btn_set[(int)STAGE_BTN.ope_y]); cont_ActYBtn();
            }
            else if (libSingle<canvasField>.Instance.touchObj(obj_btn_set[(int)STAGE_BTN.ope_pm]))
            {
                libSprite.addEffect(obj_btn_set[(int)STAGE_BTN.ope_pm]); cont_ActPMBtn();
            }

            // Stage buttons are checked apart from the chain above. Touching the selected stage
            // starts it, and touching another one only selects it.
            for (int i = 0; i < STAGE_NUM_MAX; i++)
            {
                if (libSingle<canvasField>.Instance.touchObj(obj_stage_btn[i]))
                {
                    if (now_sele == i) cont_ActSele();
                    else
                    {
                        now_sele = i;
                        gmDat.sePush(gmDat.GMSE.m_cursor);
                        picStageBtn();
                    }
                }
            }
        }
        // Pad input is skipped for this frame while a UI sprite is being touched.
        if (gmDat.nowTouchUI()) return;            // touching sprite obj.

        // Pad buttons are checked in priority order, and only one acts per frame. A, B, X, Y and
        // plus/minus use getBtnDown, while L, R and the directions use getBtnHold.
        if (libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.A))
        {
            cont_ActSele(); return;
        }
        if (libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.B))
        {
            chgContinue(); return;
        }
        if (libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.X))
        {
            chgDifficulty(); return;
        }
        if (libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.Y))
        {
            cont_ActYBtn(); return;
        }
        if (libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.L))
        {
            chgPage(-1); return;
        }
        if (libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.R))
        {
            chgPage(1); return;
        }

        if (libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.LEFT))
        {
            chgStgSele(-1); return;
        }
        if (libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.RIGHT))
        {
            chgStgSele(1); return;
        }
        // Up and down move the selection the same way as left and right.
        if (libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.UP))
        {
            chgStgSele(-1); return;
        }
        if (libSingle<libCon>.Instance.getBtnHold(libCon.PadBtn.DOWN))
        {
            chgStgSele(1); return;
        }
        if (libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.PLUS) || libSingle<libCon>.Instance.getBtnDown(libCon.PadBtn.MNS))
        {
            cont_ActPMBtn();
        }

    }

}
