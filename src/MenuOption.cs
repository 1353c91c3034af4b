/*
 * Runs the two-page options menu. Page 0 holds the BGM and SE volume sliders and a timer switch on
 * cursor rows 0 to 2. Page 1 holds the how-to and back-to-title buttons on rows 0 and 1. now_page
 * and the shared row cursor nows_y decide what picSlider and picBtn draw, and each of those
 * returns early unless its own page is showing. Page changes go through chgPage, which resets the
 * cursor and slides the old page out and the new one in. Any volume or timer change sets save_flg,
 * and leaving through back, how-to or title then calls canvasField's save popup or nextChg_Save.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using InControl;
using System.Linq;

public class MenuOption : MenuAll {
  // -------------------------------------------------------
  // Private variable section
  // -------------------------------------------------------

  private enum OPT_BTN {
    none = -1,
    left = 0,
    right = 1,
    howto = 2,
    title = 3,
    ope_a = 4,
    ope_b = 5,
    max = 6,
  }

  // Page 0 slider rows: left = BGM (row 0), right = SE (row 1).
  private enum OPT_SLIDER {
    left = 0,
    right = 1,
    max = 2,
  }

  /// <summary>
  /// Indexed by OPT_BTN. The ok and back prompts are found under obj_lang_set, and the arrows,
  /// how-to and title buttons under the menu body.
  /// </summary>
  [SerializeField][EnumListLabel(typeof(OPT_BTN))] private GameObject[] obj_btn_set = new GameObject[(int)OPT_BTN.max];
  [SerializeField] private GameObject[] obj_page_num = new GameObject[2];
  [SerializeField] private GameObject[] obj_page_set = new GameObject[2];
  [SerializeField] private GameObject obj_bgm_slider;
  [SerializeField] private GameObject obj_bgm_fill;
  [SerializeField] private GameObject obj_se_slider;
  [SerializeField] private GameObject obj_se_fill;
  [SerializeField] private GameObject obj_timer_bg;
  [SerializeField] private GameObject obj_timer_frame;
  [SerializeField] private GameObject obj_timer_onoff;

  /// <summary>
  /// Row counts per page: page 0 has the BGM, SE and timer rows, and page 1 has the how-to and
  /// title buttons.
  /// </summary>
  const int PAGE1_Y_MAX = 3;
  const int PAGE2_Y_MAX = 2;
  const int PAGE_MAX = 2;
  
  // 現在表示しているページ
  int now_page;
  
  // 現在のカーソルのY座標
  int nows_y;

  /// <summary>
  /// Set by any volume or timer change since restart, and read when leaving to decide whether to
  /// save.
  /// </summary>
  bool save_flg;
  
  public override void initMenu(GameObject body) {
    Transform body_tr = body.transform;
    
    // 各ボタン
    obj_btn_set[(int)OPT_BTN.left] = libSprite.searchObj("btn_arrow_left",body_tr,true);
    obj_btn_set[(int)OPT_BTN.right] = libSprite.searchObj("btn_arrow_right",body_tr,true);
    obj_btn_set[(int)OPT_BTN.howto] = libSprite.searchObj("btn1_howto",body_tr,true);
    obj_btn_set[(int)OPT_BTN.title] = libSprite.searchObj("btn1_totitle",body_tr,true);
    obj_btn_set[(int)OPT_BTN.ope_a] = libSprite.searchObj("ope_a_ok",obj_lang_set.transform,true);
    obj_btn_set[(int)OPT_BTN.ope_b] = libSprite.searchObj("ope_b_back",obj_lang_set.transform,true);

    // ページ切り替えボタン
    obj_page_num[0] = libSprite.searchObj("page_num_1",body_tr,true);
    obj_page_num[1] = libSprite.searchObj("page_num_2",body_tr,true);

    // ページ
    obj_page_set[0] = libSprite.searchObj("page_1",body_tr,true);
    obj_page_set[1] = libSprite.searchObj("page_2",body_tr,true);

    // スライダー
    {
      Transform tr = libSprite.searchObj("slider_set_bgm",body_tr,true).transform;
      obj_bgm_slider = libSprite.searchObj("slider_frame",tr,true);
      obj_bgm_fill = libSprite.searchObj("slider_fill",tr,true);
    }
    {
      Transform tr = libSprite.searchObj("slider_set_se",body_tr,true).transform;
      obj_se_slider = libSprite.searchObj("slider_frame",tr,true);
      obj_se_fill = libSprite.searchObj("slider_fill",tr,true);
    }
    
    Transform body_t0 = libSprite.searchObj("timer_set",body_tr,true).transform;
    obj_timer_bg = libSprite.searchObj("bg",body_t0,true);
    obj_timer_frame = libSprite.searchObj("slider_frame",body_t0,true);
    obj_timer_onoff = libSprite.searchObj("timer_onoff",body_t0,true);
    
    // スライダー当たり判定
    libSprite.setCollider(obj_timer_bg);
    // The touch areas sit on the slider fill images and the timer background, which updateMenu
    // tests instead of the frames.
    libSprite.setCollider(obj_bgm_fill);
    libSprite.setCollider(obj_se_fill);
    // ボタン当たり判定
    for(int i=0; i<(int)OPT_BTN.max; i++){
      if( i == (int)OPT_BTN.ope_a || i == (int)OPT_BTN.ope_b ){
        libSprite.setColl_pivot(obj_btn_set[i]);
      }else if( i == (int)OPT_BTN.left || i == (int)OPT_BTN.right ){
        libSprite.setCollider(obj_btn_set[i], gmDat.BTN_LR_SIZE);
      }else{
        libSprite.setCollider(obj_btn_set[i], gmDat.BTN_WIDTH_SIZE);
      }
    }

    // ページ数の当たり判定
    libSprite.setCollider(obj_page_num[0], new Vector2(40,40));
    libSprite.setCollider(obj_page_num[1], new Vector2(40,40));

    now_page = 0;
    nows_y = 0;
    // Only page 0 starts active. After that, picPageAnim switches page activity.
    obj_page_set[0].SetActive(true);
    obj_page_set[1].SetActive(false);
  }

  // 初期表示に戻す
  public override void restart(){
    // Each redraw helper checks now_page itself, so calling all three draws only what belongs to
    // the current page. Clearing save_flg means only changes made during this visit cause a save.
    picPage();
    picSlider();
    picBtn();
    save_flg = false;
  }

  // ページ数の表示の切り替え
  void picPage(){
    // The ok prompt is lit only on page 1, the only page where ope_a is tested.
    libAnim.setBool(obj_btn_set[(int)OPT_BTN.ope_a], "b_on", now_page==1);
    libAnim.setBool(obj_page_num[0], "b_on", now_page==0);
    libAnim.setBool(obj_page_num[1], "b_on", now_page==1);
  }
  
  // スライダーの掲示
  void picSlider(){
    if(now_page!=0) return;
    int vol_bgm = gmDat.otherdGet(gmDat.OTHERD_BGM);
    int vol_se = gmDat.otherdGet(gmDat.OTHERD_SE);
    
    libAnim.setBool(obj_bgm_slider, "b_on", nows_y==0);
    libAnim.setBool(obj_se_slider, "b_on", nows_y==1);
    // fillAmount is the stored volume divided by VOLUME_MAX, so 0 empties the bar and VOLUME_MAX
    // fills it.
    obj_bgm_fill.GetComponent<Image>().fillAmount = vol_bgm*1.0f/(gmDat.VOLUME_MAX*1.0f);
    obj_se_fill.GetComponent<Image>().fillAmount = vol_se*1.0f/(gmDat.VOLUME_MAX*1.0f);
    
    libAnim.setBool(obj_timer_frame, "b_on", nows_y==2);
    // The on/off lamp follows timerPic_Flg, not the cursor.
    libAnim.setBool(obj_timer_onoff, "b_on", gmDat.timerPic_Flg() );
  }
  
  // 決定キャンセルボタン
  void picBtn(){
    if(now_page!=1) return;

    // Adding and comparing the howto offset reduces to this: nows_y 0 lights how-to and nows_y 1
    // lights title.
    libAnim.setBool(obj_btn_set[(int)OPT_BTN.howto], "b_on", nows_y+(int)OPT_BTN.howto==(int)OPT_BTN.howto);
    libAnim.setBool(obj_btn_set[(int)OPT_BTN.title], "b_on", nows_y+(int)OPT_BTN.howto==(int)OPT_BTN.title);
  }
  
  // ページ切り替え
  void chgPage(int pls){
    int bef_p = now_page;
    now_page += pls;
    
    // ページのループ
    if(now_page<0) now_page = PAGE_MAX-1;
    if(now_page>=PAGE_MAX) now_page = 0;
    // The cursor goes back to the first row of whichever page is entered.
    nows_y = 0;
    
    // ボタンの演出
    if(pls<0) libAnim.setTrigger(obj_btn_set[(int)OPT_BTN.left], "t_hit");
    if(pls>0) libAnim.setTrigger(obj_btn_set[(int)OPT_BTN.right], "t_hit");

    gmDat.sePush(gmDat.GMSE.m_page);

    picPageAnim(pls>0, bef_p, now_page);
  }
  
  // ページ切り替えアニメーション
  void picPageAnim(bool left, int bef_p, int next_p){
    chg_actNow(true);

    float speed_p = gmDat.SPD_PAGE_MOVE;
    float move_x = 1280;

    libAnim.setBool(obj_page_num[bef_p], "b_on", false);

    GameObject obj1 = obj_page_set[bef_p];
    GameObject obj2 = obj_page_set[next_p];
    // The incoming page is placed absolutely on the far side and made transparent before the tween
    // starts. The outgoing page is left offset by 1280 and gets reset here the next time it is the
    // incoming one. Both pages need a CanvasGroup, which this class does not add.
    obj2.transform.localPosition = new Vector3(left? move_x : -move_x, obj2.transform.localPosition.y);
    obj2.GetComponent<CanvasGroup>().alpha = 0;
    Sequence sequence = DOTween.Sequence();
    sequence.Append( obj1.transform.DOLocalMoveX(left? -move_x : move_x, speed_p).SetRelative() );
    sequence.Join( obj1.GetComponent<CanvasGroup>().DOFade(0, speed_p) );
    // Between the two halves the pages swap active state, and everything is redrawn for the new
    // page and the reset cursor.
    sequence.AppendCallback(() => {
      obj1.SetActive(false);
      obj2.SetActive(true);
      picPage();
      picSlider();
      picBtn();
    });
    sequence.Append( obj2.transform.DOLocalMoveX(left? -move_x : move_x, speed_p).SetRelative() );
    sequence.Join( obj2.GetComponent<CanvasGroup>().DOFade(1, speed_p) );
    // chg_actNow(false) runs only when the slide-in ends, pairing with the call at the top.
    sequence.OnComplete(() => {
      libGame.log("comp end");
      chg_actNow(false);
    });
  }

  // 音量の変動
  void chgVol(int pls){
    // Row 0 edits BGM, and any other row edits SE.
    int od = nows_y==0? gmDat.OTHERD_BGM : gmDat.OTHERD_SE;
    int vol_tmp = gmDat.otherdGet(od);

    // At a limit nothing is stored and the warning sound plays: lowering from 0 or raising past
    // VOLUME_MAX is refused.
    if( (pls < 0 && vol_tmp == 0) || (pls > 0 && vol_tmp == gmDat.VOLUME_MAX) ){
      //警告文言SEを鳴らす
      gmDat.sePush(gmDat.GMSE.m_non);
      return;
    }
    
    // 増やす
    vol_tmp += pls;
    
    // 範囲内に収める
    if(vol_tmp<0) vol_tmp = 0;
    if(vol_tmp>=gmDat.VOLUME_MAX) vol_tmp = gmDat.VOLUME_MAX;
    VolSet(od, vol_tmp);
  }
  
  // 音量を変更する
  void VolSet(int od, int vol){
    // An unchanged value is not stored, so a held touch on the same slider spot plays no sound and
    // does not set save_flg.
    if(gmDat.otherdGet(od) == vol) return;
    gmDat.otherdSet(od, vol);
    //音量の変更の依頼
    gmDat.soundVolumeChg();
    //決定SE
    gmDat.sePush(gmDat.GMSE.m_okn);
    picSlider();
    save_flg = true;
  }
  
  // カーソルの変更
  void chgCursor(int pls, int max){
    // Wraps at both ends: with max 3, going up from row 0 lands on row 2.
    nows_y += pls;
    if(nows_y<0) nows_y = max-1;
    if(nows_y>=max) nows_y = 0;
    gmDat.sePush(gmDat.GMSE.m_cursor);
  }
  
  //決定取消
  void cont_ActBack(){
    //戻るSE
    gmDat.sePush(gmDat.GMSE.m_back);

    // 設定をセーブ
    if(save_flg) canvasField.Instance.popSave_Push(()=>{});

    // ステージ一覧へ戻る
    _manager.pushMenu(ManagerMenu.MENU_SET.stage);
  }
  
  // メニュー項目決定
  void cont_ActSele(){
    //決定SE
    gmDat.sePush(gmDat.GMSE.m_oky);
    // 移動先メニュー
    ManagerMenu.MENU_SET nxt_men = ManagerMenu.MENU_SET.howto;
    // Row 0 maps to the how-to menu and row 1 to the title. MENU_SET.no marks the title case
    // below.
    OPT_BTN sele = OPT_BTN.howto;
    switch(nows_y){
      // 遊び方説明
      case 0:  sele = OPT_BTN.howto;nxt_men = ManagerMenu.MENU_SET.howto; break;
      // タイトルへ
      case 1:  sele = OPT_BTN.title;nxt_men = ManagerMenu.MENU_SET.no; break;
    }
    
    chg_actNow(true);

    // 画像切替の設定
    libAnim.setBool(obj_btn_set[(int)sele], "b_exit", true);
    // 入力
    libAnim.setTrigger(obj_btn_set[(int)sele], "t_hit");

    // Going to the title calls nextChg_Save before scenePush when settings changed. Going to
    // how-to instead shows the save popup with an empty callback and then switches menu.
    if(nxt_men == ManagerMenu.MENU_SET.no){
      //もし保存してるなら、ここで完全に終わらせる
      if(save_flg){
        canvasField.Instance.nextChg_Save();
      }
      // ゲーム次回の分岐
      scenePush(canvasField.GSTATE.TITLE, null);
    }else{ 
      if(save_flg){
        //セーブポップアップ
        canvasField.Instance.popSave_Push((()=>{}));
      }
      // メニュー移動処理
      _manager.pushMenu(nxt_men);
    }
  }

  public override void updateMenu() {
    // マウスホイールのアクション
    int whl_tmp = libCon.Instance.WheelAction();
    if(whl_tmp!=0){
      chgPage(whl_tmp);
      return; // １フレーム終了
    }
    
    // マウス入力系
    if(libTouch.touchDown() || libTouch.touchOn() ){
      // スライダーは長押しでスライダー操作
      if(now_page==0){
        // Held touches count too, so dragging along a selected slider keeps updating its volume.
        // Touching the other slider first only moves the cursor to it.
        for(int i=0;i<(int)OPT_SLIDER.max; i++){
          GameObject tg_w = i==(int)OPT_SLIDER.left? obj_bgm_fill:obj_se_fill;
          if(canvasField.Instance.touchObj( tg_w, 0)){
            if(nows_y==i){
              // スライダーの長さが同じであれば
              float tmp2 = (libTouch.GetPosition(0).x - 400) / 48f;
              for(int j=0; j<=10; j++){
                // 設定変更
                if(j+0.5f > tmp2){
                  VolSet(nows_y==0? gmDat.OTHERD_BGM : gmDat.OTHERD_SE, j);
                  break;
                }
              }
            }else{
              nows_y = i;
              gmDat.sePush(gmDat.GMSE.m_cursor);
              picSlider();
            }
          }
        }
      }
    }
    // Single-tap controls. On page 0, the first tap on the timer row selects it and a second tap
    // calls timerPic_Chg. On page 1, the ok prompt confirms; a tap on the selected how-to or title
    // button confirms it, and a tap on the other one selects it.
    if(libTouch.touchDown()){
      if(now_page==0){
        if(canvasField.Instance.touchObj( obj_timer_bg, 0)){
          if(nows_y==2){
            // タイマー変更
            gmDat.timerPic_Chg();
            save_flg = true;
          }else{
            // カーソル変化
            nows_y = 2;
          }
          gmDat.sePush(gmDat.GMSE.m_okn);
          picSlider();
        }
      }else if( canvasField.Instance.touchObj(obj_btn_set[(int)OPT_BTN.ope_a], 0)){
        //ボタンを押した時のエフェクト
        libSprite.addEffect(obj_btn_set[(int)OPT_BTN.ope_a]);
        //決定動作
        cont_ActSele();
      }else{
        for(int i=(int)OPT_BTN.howto; i<=(int)OPT_BTN.title; i++){
          int his = i-(int)OPT_BTN.howto;
          if(canvasField.Instance.touchObj(obj_btn_set[i], 0)){
            if( nows_y == his ){
              cont_ActSele();
            }else{
              nows_y = his;
              gmDat.sePush(gmDat.GMSE.m_cursor);
              picBtn();
            }
          }
        }
      }
      
      // Arrows, back and page markers are tested on both pages, after the page-specific checks in
      // the same frame.
      if( canvasField.Instance.touchObj(obj_btn_set[(int)OPT_BTN.left], 0)){
        chgPage(-1);
      }else if( canvasField.Instance.touchObj(obj_btn_set[(int)OPT_BTN.right], 0)){
        chgPage(1);
      }else if( canvasField.Instance.touchObj(obj_btn_set[(int)OPT_BTN.ope_b], 0)){
        //ボタンを押した時のエフェクト
        libSprite.addEffect(obj_btn_set[(int)OPT_BTN.ope_b]);
        //決定取消動作
        cont_ActBack();
      }else{
        for(int i=0; i<PAGE_MAX; i++){
          if(i != now_page && canvasField.Instance.touchObj(obj_page_num[i], 0)){
            // With two pages the only other marker is the far one, so this passes +1 or -1.
            chgPage(i-now_page);
          }
        }
      }
    }

    // タッチ中は入力を受けない
    if(gmDat.nowTouchUI()) return;
    
    // Pad input is ignored while gmDat reports a UI touch. B leaves and L or R turns the page,
    // after which the page-specific checks below still run this frame.
    if (libCon.Instance.getBtnDown(libCon.PadBtn.B, libCon.Player.no1)) {
      cont_ActBack();
    }else if(libCon.Instance.getBtnDown(libCon.PadBtn.L, libCon.Player.no1)){
      chgPage(-1);
    }else if(libCon.Instance.getBtnDown(libCon.PadBtn.R, libCon.Player.no1)){
      chgPage(1);
    }
    if(now_page==0){
      // UP moves the cursor up and DOWN down. Since the check is a hold, the cursor repeats
      // for as long as the button is held, at whatever rate getBtnHold reports.
      if(libCon.Instance.getBtnHold(libCon.PadBtn.UP, libCon.Player.no1) || libCon.Instance.getBtnHold(libCon.PadBtn.DOWN, libCon.Player.no1)){
        chgCursor(libCon.Instance.getBtnHold(libCon.PadBtn.UP, libCon.Player.no1) ? -1 : 1,PAGE1_Y_MAX);
        picSlider();
        return;
      }
      // On the timer row, A calls timerPic_Chg. LEFT and RIGHT write 0 and 1 straight to
      // OTHERD_OPT_TIMER, and play the warning sound when it already holds that value.
      if(nows_y==2){
        if(libCon.Instance.getBtnDown(libCon.PadBtn.A, libCon.Player.no1)) {
          // タイマー変更
          gmDat.timerPic_Chg();
          gmDat.sePush(gmDat.GMSE.m_okn);
          picSlider();
          save_flg = true;
          return;
        }else if(libCon.Instance.getBtnHold(libCon.PadBtn.LEFT, libCon.Player.no1)) {
          //タイマー状態を確認したい
          if( gmDat.otherdGet(gmDat.OTHERD_OPT_TIMER) == 1){
            // タイマー変更
            gmDat.otherdSet(gmDat.OTHERD_OPT_TIMER, 0);
            gmDat.sePush(gmDat.GMSE.m_okn);
            picSlider();
            save_flg = true;
          }else{
            //警告文言SEを鳴らす
            gmDat.sePush(gmDat.GMSE.m_non);
          }
          return;
        }else if(libCon.Instance.getBtnHold(libCon.PadBtn.RIGHT, libCon.Player.no1)) {
          //タイマー状態を確認したい
          if( gmDat.otherdGet(gmDat.OTHERD_OPT_TIMER) == 0){
            // タイマー変更
            gmDat.otherdSet(gmDat.OTHERD_OPT_TIMER, 1);
            gmDat.sePush(gmDat.GMSE.m_okn);
            picSlider();
            save_flg = true;
          }else{
            //警告文言SEを鳴らす
            gmDat.sePush(gmDat.GMSE.m_non);
          }
          return;
        }
      }else{
        // On a volume row, held LEFT or RIGHT moves the volume one step each time getBtnHold
        // reports the button.
        if(libCon.Instance.getBtnHold(libCon.PadBtn.LEFT, libCon.Player.no1)) {
          // 左
          chgVol(-1);
          return;
        }else if(libCon.Instance.getBtnHold(libCon.PadBtn.RIGHT, libCon.Player.no1)) {
          // 右
          chgVol(1);
          return;
        }
      }
    }else{
      // On page 1, A confirms the selected button, and UP or DOWN moves between the two rows.
      if(libCon.Instance.getBtnDown(libCon.PadBtn.A, libCon.Player.no1)) {
        //メニュー項目決定
        cont_ActSele();
        
        return;
      }else if(libCon.Instance.getBtnHold(libCon.PadBtn.UP, libCon.Player.no1)) {
        // 上
        chgCursor(-1,PAGE2_Y_MAX);
        picBtn();
        return;
      }else if(libCon.Instance.getBtnHold(libCon.PadBtn.DOWN, libCon.Player.no1)) {
        // 下
        chgCursor(1,PAGE2_Y_MAX);
        picBtn();
        return;
      }
    }
  }
}
