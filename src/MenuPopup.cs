/*
 * Drives a yes/no confirmation popup that shows the current stage number and then either starts
 * play or closes. Unlike the menus it is a standalone MonoBehaviour. init must be called with the
 * ManagerMenu first; after that, Update runs loop each frame unless canvasField is in a cover
 * action or act_now is set. Every choice sets act_now and reports to the manager through
 * Popup_gameplay or Popup_end. The popup then stays frozen until restart clears the flag and puts
 * the cursor back on yes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using InControl;

public class MenuPopup : MonoBehaviour {
  // -------------------------------------------------------
  // Private variable section
  // -------------------------------------------------------

  private enum POPUP_BTN {
    none = -1,
    yes = 0,
    no = 1,
    ope_a = 2,
    ope_b = 3,
    max = 4,
  }
  
  // ボタン
  [SerializeField][EnumListLabel(typeof(POPUP_BTN))] private GameObject[] obj_btn_set = new GameObject[(int)POPUP_BTN.max];

  // メニュー管理
  private ManagerMenu _manager;

  // 演出中か
  private bool act_now;

  /// <summary>
  /// Language-specific child set that holds the buttons and stage digits. It is found once in init.
  /// </summary>
  private GameObject obj_lang_set;

  // 現在のカーソル位置
  int nows_y;

  // カーソルの移動可能範囲
  const int CUR_MAX_Y = (int)POPUP_BTN.no+1;
  
  // 初期化
  public void init(ManagerMenu manager) {
    _manager = manager;
    obj_lang_set = libLang.searchOne(this.gameObject);
    
    obj_btn_set[(int)POPUP_BTN.yes] = libSprite.searchObj("btn1_yes",obj_lang_set.transform,true);
    obj_btn_set[(int)POPUP_BTN.no] = libSprite.searchObj("btn1_no",obj_lang_set.transform,true);
    obj_btn_set[(int)POPUP_BTN.ope_a] = libSprite.searchObj("ope_a_ok",obj_lang_set.transform,true);
    obj_btn_set[(int)POPUP_BTN.ope_b] = libSprite.searchObj("ope_b_back",obj_lang_set.transform,true);

    // 当たり判定
    for(int i=0; i<(int)POPUP_BTN.max; i++){
      if( i == (int)POPUP_BTN.ope_a || i == (int)POPUP_BTN.ope_b ){
        libSprite.setColl_pivot(obj_btn_set[i]);
      }else{
        libSprite.setCollider(obj_btn_set[i], gmDat.BTN_WIDTH_SIZE);
      }
    }
    
    // init ends with restart, so the first showing needs no separate restart call.
    restart();
  }

  public void restart(){
    // 開始時は「はい」が選択されている
    nows_y = 0;
    // 演出中間か
    chg_actNow(false);
    // ゲーム番号の添付
    picStageNo();
    // カーソル画像表示
    chgCursor(0);
  }
  
  // 演出中間か
  public void chg_actNow(bool flg){
    act_now = flg;
  }
  
  void Start() {
    
  }

  void Update () {
    // Input is ignored while canvasField reports a cover action. The null check lets this test
    // pass when there is no canvasField instance.
    if(canvasField.Instance != null && canvasField.Instance.nowCoverAct()) return;
    if(act_now) return;
    loop();
  }
  
  // ステージの番号を掲示
  void picStageNo(){
    // The stage index from contStg is shown one-based and split into three digits: ones in font_1,
    // tens in font_2, hundreds in font_3. Each is passed to chgImg as 112 plus the digit. A stage
    // index of 41 gives 42, shown as 2, 4 and 0. Numbers of 1000 or more show only their last
    // three digits.
    int stgno = gmDat.contStg()+1;
    for(int i=0; i<3; i++){
      int sto = (i==0)? 1 : ((i==1)? 10 : 100);
      canvasField.Instance.chgImg( libSprite.searchObj("font_" + (i + 1), obj_lang_set.transform, true), 112 + stgno / sto % 10);
    }
  }

  // y座標移動
  void chgCursor(int pls){
    // Wraps between yes (0) and no (1). A zero step only redraws and plays no cursor sound, which
    // is how restart and the touch handler refresh the highlight.
    nows_y += pls;
    if(nows_y<0) nows_y = CUR_MAX_Y-1;
    if(nows_y>=CUR_MAX_Y) nows_y = 0;
    if(pls!=0) gmDat.sePush(gmDat.GMSE.m_cursor);
    libAnim.setBool(obj_btn_set[(int)POPUP_BTN.yes], "b_on", nows_y==(int)POPUP_BTN.yes);
    libAnim.setBool(obj_btn_set[(int)POPUP_BTN.no], "b_on", nows_y==(int)POPUP_BTN.no);
  }

  //決定取消
  void cont_ActBack(){
    // Setting act_now stops loop until restart clears it.
    chg_actNow(true);

    //戻るSE
    gmDat.sePush(gmDat.GMSE.m_back);

    // ゲームスタート表示を消す
    _manager.Popup_end();
  }

  //決定
  void cont_ActSele(){
    //決定SE
    gmDat.sePush(gmDat.GMSE.m_oky);

    // 選択したボタン
    POPUP_BTN sele = POPUP_BTN.yes;
    switch(nows_y){
      // YES
      case 0: sele = POPUP_BTN.yes;break;
      // NO
      case 1: sele = POPUP_BTN.no;break;
    }
    
    chg_actNow(true);

    // 画像切替の設定
    libAnim.setBool(obj_btn_set[(int)sele], "b_exit", true);
    // 入力
    libAnim.setTrigger(obj_btn_set[(int)sele], "t_hit");
    
    // Yes asks the manager to start play. No closes the popup the same way the back button does,
    // apart from the sound.
    if(nows_y==0){
      // ゲーム開始
      _manager.Popup_gameplay();
    }else{
      // ゲームスタート表示を消す
      _manager.Popup_end();
    }
  }
  
  /// <summary>
  /// Hit test for this popup, done through libSprite.chkTouchObj rather than canvasField.touchObj
  /// as in the menus.
  /// </summary>
  bool Popup_touchObj(GameObject obj){
    return libSprite.chkTouchObj(obj, 0, true);
  }
  
  void loop () {
    // マウス入力系
    if(libTouch.touchDown(0)){
      if( Popup_touchObj(obj_btn_set[(int)POPUP_BTN.ope_a]) ){
        //ボタンを押した時のエフェクト
        libSprite.addEffect(obj_btn_set[(int)POPUP_BTN.ope_a]);
        //決定動作
        cont_ActSele();
      }else if( Popup_touchObj(obj_btn_set[(int)POPUP_BTN.ope_b]) ){
        //ボタンを押した時のエフェクト
        libSprite.addEffect(obj_btn_set[(int)POPUP_BTN.ope_b]);
        //決定取消動作
        cont_ActBack();
      }else{
        // はい／いいえボタン
        for(int i=0; i<(int)POPUP_BTN.ope_a; i++){
          int his = i==0? (int)POPUP_BTN.yes : (int)POPUP_BTN.no;
          if(Popup_touchObj(obj_btn_set[his]) ){
            // A tap on the already-selected button confirms it. A tap on the other one selects it,
            // and the sound plays here because chgCursor(0) plays none.
            if(nows_y == i){
              // 同じならば決定
              cont_ActSele();
            }else{
              // カーソル移動
              nows_y = i;
              gmDat.sePush(gmDat.GMSE.m_cursor);
              chgCursor(0);
            }
          }
        }
      }
    }

    // タッチ中は入力を受けない
    if(gmDat.nowTouchUI()) return;
    
    // ステージ決定
    if (libCon.Instance.getBtnDown(libCon.PadBtn.A, libCon.Player.no1)) {
      //メニュー項目決定
      cont_ActSele();
      return;
    }else
      // 戻る
      if (libCon.Instance.getBtnDown(libCon.PadBtn.B, libCon.Player.no1)) {
      cont_ActBack();
      return;
    }else
      // 上
      if (libCon.Instance.getBtnHold(libCon.PadBtn.UP, libCon.Player.no1)) {
      // UP and DOWN are hold checks, so the cursor repeats for as long as getBtnHold reports the
      // button.
      chgCursor(-1);
      return;
    }else
      // 下
      if (libCon.Instance.getBtnHold(libCon.PadBtn.DOWN, libCon.Player.no1)) {
      chgCursor(1);
      return;
    }
  }
}
