/*
 * Shows a six-page picture guide. The player pages through it with the mouse wheel, the on-screen
 * arrows, the page-number markers or the pad's L and R. The back button or pad B returns to the
 * options menu. initMenu finds the objects and sets colliders once, restart redraws the page
 * markers, and updateMenu reads input each frame. Every page change goes through chgPage, which
 * wraps now_page and starts a two-stage tween: the one picture object slides and fades out, its
 * image is swapped for the new page in the current language, then it slides and fades back in from
 * the other side.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using InControl;
using System.Linq;

public class MenuHowto : MenuAll {
  // -------------------------------------------------------
  // Private variable section
  // -------------------------------------------------------

  private enum HOWTO_BTN {
    none = -1,
    left = 0,
    right = 1,
    ope_b = 2,
    max = 3,
  }

  [SerializeField][EnumListLabel(typeof(HOWTO_BTN))] private GameObject[] obj_btn_set = new GameObject[(int)HOWTO_BTN.max];
  [SerializeField] private GameObject obj_line_side;
  [SerializeField] private GameObject[] obj_page_num = new GameObject[6];
  [SerializeField] private GameObject obj_howto_page;

  // 説明のページ数
  const int PAGE_MAX = 6;

  // 現在の説明ページ
  int now_page;

  public override void initMenu(GameObject body) {
    obj_line_side = libSprite.searchObj("menu_line_side",transform,true);

    Transform body_tr = body.transform;
    obj_btn_set[(int)HOWTO_BTN.left] = libSprite.searchObj("btn_arrow_left",body_tr,true);
    obj_btn_set[(int)HOWTO_BTN.right] = libSprite.searchObj("btn_arrow_right",body_tr,true);
    obj_btn_set[(int)HOWTO_BTN.ope_b] = libSprite.searchObj("ope_b_back",obj_lang_set.transform,true);
    
    obj_page_num[0] = libSprite.searchObj("page_num_1",body_tr,true);
    obj_page_num[1] = libSprite.searchObj("page_num_2",body_tr,true);
    obj_page_num[2] = libSprite.searchObj("page_num_3",body_tr,true);
    obj_page_num[3] = libSprite.searchObj("page_num_4",body_tr,true);
    obj_page_num[4] = libSprite.searchObj("page_num_5",body_tr,true);
    obj_page_num[5] = libSprite.searchObj("page_num_6",body_tr,true);

    obj_howto_page = libSprite.searchObj("image_howto",body_tr,true);
    // The CanvasGroup is what picPageAnim and pageAnim2 fade. Only this one object is ever moved,
    // because each page is shown by swapping its image.
    obj_howto_page.AddComponent<CanvasGroup>();
    picPageChg(0);

    // 言語情報の反映
    libLang.search(this.gameObject);
    
    for(int i=0; i<(int)HOWTO_BTN.max; i++){
      if( i == (int)HOWTO_BTN.ope_b ){
        libSprite.setColl_pivot(obj_btn_set[i]);
      }else if( i == (int)HOWTO_BTN.left || i == (int)HOWTO_BTN.right ){
        libSprite.setCollider(obj_btn_set[i], gmDat.BTN_LR_SIZE);
      }
    }

    for(int i=0; i<PAGE_MAX; i++){
      libSprite.setCollider(obj_page_num[i], new Vector2(40,40));
    }
    
    now_page = 0;
  }

  public override void restart(){
    picPage();
  }
  
  // ページ数の表示の切り替え
  void picPage(){
    // Sets b_on only on the marker that matches now_page. It runs from restart and again once the
    // outgoing picture has faded.
    for(int i=0; i<PAGE_MAX; i++){
      libAnim.setBool(obj_page_num[i], "b_on", now_page==i);
    }
  }
  
  // ページ切り替え
  void chgPage(int pls){
    // Wrapping jumps to the far end rather than taking a remainder: from page 0, -1 gives page 5,
    // and from page 5, +1 gives page 0. A marker tap passes i - now_page, which already lands
    // inside 0..5.
    int bef_p = now_page;
    now_page += pls;
    
    // ループさせる
    if(now_page<0) now_page = PAGE_MAX-1;
    if(now_page>=PAGE_MAX) now_page = 0;
    
    // ボタンの演出
    if(pls<0) libAnim.setTrigger(obj_btn_set[(int)HOWTO_BTN.left], "t_hit");
    if(pls>0) libAnim.setTrigger(obj_btn_set[(int)HOWTO_BTN.right], "t_hit");
    
    gmDat.sePush(gmDat.GMSE.m_page);

    // The direction flag is true for a forward step, so the picture leaves to the left and the
    // next one enters from the right.
    picPageAnim(pls>0, bef_p, now_page);
  }
  
  // ページ部品のチェンジ
  // 言語ごとに切り替え
  void picPageChg(int page){
    if(gmDat.langJp()){
      // The page number is added to the first guide image of the chosen language, so page 2 shows
      // the third image of the Japanese or English set.
      canvasField.Instance.chgHowto(obj_howto_page, (int)canvasField.IMG_HOWTO.howto_jp_1 + page);
    }else{
      canvasField.Instance.chgHowto(obj_howto_page, (int)canvasField.IMG_HOWTO.howto_en_1 + page);
    }
  }
  
  // 解説画面を切り替え
  void picPageAnim(bool left, int bef_p, int next_p){
    // chg_actNow(true) is matched by chg_actNow(false) only in pageAnim2's OnComplete, so the flag
    // stays set across both tweens.
    chg_actNow(true);

    float speed_p = gmDat.SPD_PAGE_MOVE;
    float move_x = 1280;

    // The old marker goes off at once. The new one is lit by picPage only after the fade-out.
    libAnim.setBool(obj_page_num[bef_p], "b_on", false);

    GameObject obj1 = obj_howto_page;
    Sequence sequence = DOTween.Sequence();
    // Moves 1280 units relative to the current position (leftward for a forward step) while fading
    // to transparent over the same SPD_PAGE_MOVE duration.
    sequence.Append( obj1.transform.DOLocalMoveX(left? -move_x : move_x, speed_p).SetRelative() );
    sequence.Join( obj1.GetComponent<CanvasGroup>().DOFade(0, speed_p) );
    // Runs after the fade-out: the markers are redrawn, the slide-in starts, and the image is
    // swapped in the same call, so the new picture is set while still fully transparent.
    sequence.AppendCallback(() => {
      picPage();
      pageAnim2(left);
      picPageChg(next_p);
    });
  }
  
  // ページ部品
  void pageAnim2(bool left){
    GameObject obj1 = obj_howto_page;

    float speed_p = gmDat.SPD_PAGE_MOVE;
    float move_x = 1280;

    // The x position is set absolutely on the opposite side, so the relative 1280 move back always
    // ends at x 0, wherever the slide-out left it. y is kept.
    obj1.transform.localPosition = new Vector3(left? move_x : -move_x, obj1.transform.localPosition.y);
    obj1.GetComponent<CanvasGroup>().alpha = 0;
    Sequence sequence = DOTween.Sequence();
    sequence.Append( obj1.transform.DOLocalMoveX(left? -move_x : move_x, speed_p).SetRelative() );
    sequence.Join( obj1.GetComponent<CanvasGroup>().DOFade(1, speed_p) );
    sequence.OnComplete(() => {
      libGame.log("comp end");
      chg_actNow(false);
    });
  }
  
  //決定取消
  void cont_ActBack(){
    //戻るSE
    gmDat.sePush(gmDat.GMSE.m_back);

    // 戻るボタンアニメ.キャンセル
    libAnim.setTrigger(obj_line_side, "t_end");

    // 設定へ戻る
    _manager.pushMenu(ManagerMenu.MENU_SET.options);
  }
  
  public override void updateMenu() {
    // マウスホイールのアクション
    int whl_tmp = libCon.Instance.WheelAction();
    // A wheel step is handled alone and ends the frame, so touch and pad input are not read in
    // that update.
    if(whl_tmp!=0){
      chgPage(whl_tmp);
      return; // １フレーム終了
    }
    
    // マウス入力系
    if(libTouch.touchDown(0)){
      if( canvasField.Instance.touchObj(obj_btn_set[(int)HOWTO_BTN.left], 0)){
        chgPage(-1);
      }else if( canvasField.Instance.touchObj(obj_btn_set[(int)HOWTO_BTN.right], 0)){
        chgPage(1);
      }else if( canvasField.Instance.touchObj(obj_btn_set[(int)HOWTO_BTN.ope_b], 0)){
        //ボタンを押した時のエフェクト
        libSprite.addEffect(obj_btn_set[(int)HOWTO_BTN.ope_b]);
        //決定取消動作
        cont_ActBack();
      }else{
        for(int i=0; i<PAGE_MAX; i++){
          if(i != now_page && canvasField.Instance.touchObj(obj_page_num[i], 0)){
            // Tapping another marker jumps straight there: from page 1, tapping the fourth marker
            // (index 3) passes +2, and the picture leaves to the left.
            chgPage(i-now_page);
          }
        }
      }
    }

    // タッチ中は入力を受けない
    if(gmDat.nowTouchUI()) return;
    
    // Pad input is skipped while gmDat reports a UI touch. B returns to options, and L and R step
    // one page.
    if (libCon.Instance.getBtnDown(libCon.PadBtn.B, libCon.Player.no1)) {
      cont_ActBack();
    }else if(libCon.Instance.getBtnDown(libCon.PadBtn.L, libCon.Player.no1)){
      chgPage(-1);
    }else if(libCon.Instance.getBtnDown(libCon.PadBtn.R, libCon.Player.no1)){
      chgPage(1);
    }
  }
}
