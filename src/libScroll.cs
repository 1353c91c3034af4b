/*
 * libScroll turns touch drags inside a rectangle into a scroll offset and is meant to be stepped
 * once per frame through loop(). Each axis offset stays between -size and 0. While the finger is
 * down, the offset follows per-frame finger deltas. On release it either keeps moving with a
 * velocity reduced through libGame.minus, or, when a page size is given, steps toward a page
 * boundary. libSingle<T> finds a scene instance of T on first access and caches it.
 */
using UnityEngine;
using UnityEngine.UI;

public class libScroll {

	/// <summary>
	/// Release velocity on each axis is capped to this magnitude.
	/// </summary>
	private const int BOUNDS_MOV = 32;

	private CRect act_area;
	private CPoint act_pos;
	private CPoint act_size;
	private CPoint act_tp;
	private int act_mvp_x;
	private int act_mvp_y;
	private bool act_tap;

	private CPoint act_page;
	private CPoint act_pmov;
	private CPoint act_pgoal;
	private const int PAGE_MOVN = 8;

	private bool act_auto;

	// 　コンストラク
	public libScroll(CRect area, CPoint size, CPoint def_p,CPoint page=null){

		// The area arrives as centre plus size and is stored by its corner, e.g. x=100, w=40 gives
		// 80.
		act_area = new CRect(area.x-area.w/2,area.y-area.h/2,area.w,area.h);
		act_pos = new CPoint(def_p);
		act_size = size;
		act_mvp_x = 0;
		act_mvp_y = 0;

		// タッチ情報
		act_tp = new CPoint();
		act_tap = false;

		// ページ
		act_page = page;
		act_pmov = new CPoint();
		act_pgoal = new CPoint();

		//オート
		act_auto = false;

	}

	// スクロール量取得
	public CPoint getPos(){
		return act_pos;
	}

	// エリア更新
	public void setArea(CRect area){
		act_area = new CRect(area.x-area.w/2,area.y-area.h/2,area.w,area.h);
	}

	// スクロール量を強制指定
	public void setPos(CPoint pos){
		act_pos = new CPoint(pos);
	}

	// データサイズを再指定
	public void setSize(CPoint size){
		// Only the lower bound is re-applied, so shrinking the content pulls an offset that is
		// past the new end back to -size.
		act_size = size;

		// データ数が少but、スクロールしているCPointの対策
		if( act_pos.x < -act_size.x ) act_pos.x = -act_size.x;
		if( act_pos.y < -act_size.y ) act_pos.y = -act_size.y;
	}

	// タッチ情報を取得
	public bool areaTouch(){

		return libTouch.touchCheck(act_area,0);
	}

	//スクロール移動があるかチェック
	public bool movenow(){
		return act_mvp_x != 0 || act_mvp_y != 0 || act_tap;

	}

	//　スクロール動作
	public bool loop(bool touchchk=true){

		// While act_auto is set, loop reads no touch and returns false.
		if( act_auto ) return false;

		CPoint tp = new CPoint( libTouch.GetPositionEx(0) );

		// A drag begins only on a touch-down inside the area, and only when touchchk is true.
		if( !act_tap ){
			if( libTouch.touchDown(0) && touchchk && areaTouch() ){

				act_tap = true;
				act_tp = tp;

				act_mvp_x = 0;
				act_mvp_y = 0;
			}

		}else if( libTouch.touchOn(0) && touchchk ){

			// スクロールアクション
			act_mvp_x = (int)( tp.x - act_tp.x );
			act_mvp_y = (int)( tp.y - act_tp.y );

			act_pos.x += act_mvp_x;
			act_pos.y += act_mvp_y;

			// Moving the reference point each frame makes act_mvp the delta since the last frame,
			// not since touch-down.
			act_tp = tp;//2015Ver1.12 追記

			if( act_pos.x >= 0 ){
				act_pos.x = 0;
			}else if( act_pos.x < - act_size.x ){
				act_pos.x = -act_size.x;
			}

			if( act_pos.y >= 0 ){
				act_pos.y = 0;
			}else if( act_pos.y < - act_size.y ){
				act_pos.y = -act_size.y;
			}

		}else{
			// On release, the larger of this frame's delta and the stored velocity is kept, then
			// capped at ±BOUNDS_MOV.
			int mv_x = (int)( tp.x - act_tp.x );
			int mv_y = (int)( tp.y - act_tp.y );


			if( libGame.abs(mv_x) > libGame.abs(act_mvp_x) ) act_mvp_x = mv_x;
			if( libGame.abs(act_mvp_x) >= BOUNDS_MOV ) act_mvp_x = libGame.mark(act_mvp_x) * BOUNDS_MOV;

			if( libGame.abs(mv_y) > libGame.abs(act_mvp_y) ) act_mvp_y = mv_y;
			if( libGame.abs(act_mvp_y) >= BOUNDS_MOV ) act_mvp_y = libGame.mark(act_mvp_y) * BOUNDS_MOV;


			//page_scroll
			if( act_page != null ){
				libGame.log("mvx_mvy" + mv_x.ToString() + "," + mv_y.ToString() );

				act_mvp_x = 0;
				act_mvp_y = 0;

				int pos_ofs;

				if( (int)act_page.x > 0 ){

					// Integer division truncates toward zero, so page 100 and pos -230 give index
					// -2.
					pos_ofs = (int)act_pos.x / (int)act_page.x;

					if( libGame.abs(mv_x) > 4 ){
						act_mvp_x = -libGame.mark(mv_x) * BOUNDS_MOV;

					}else{
						// For small moves the nearer boundary wins: pos -230 leaves remainder 30 <
						// 50, so mvp is -8 and the goal is -200.
						if( libGame.abs( libGame.abs((int)act_pos.x)%(int)act_page.x ) < (int)act_page.x/2 ){
							act_mvp_x = -PAGE_MOVN;
						}else{
							act_mvp_x = PAGE_MOVN;
						}
					}

					act_pgoal.x = ( pos_ofs + (act_mvp_x > 0 ? -1 : 0 )  ) * (int)act_page.x;

					// A goal past the content end becomes -size and the x velocity is cleared.
					if( act_size.x < - act_pgoal.x ){
						act_mvp_x = 0;
						act_pgoal.x = - act_size.x;
					}
				}


				if( (int)act_page.y > 0 ){
					pos_ofs = (int)act_pos.y / (int)act_page.y;

					if( libGame.abs(mv_y) > 4 ){
						act_mvp_y = -libGame.mark(mv_y) * BOUNDS_MOV;

					}else{
						if( libGame.abs( libGame.abs((int)act_pos.y)%(int)act_page.y ) < (int)act_page.y/2 ){
							act_mvp_y = -PAGE_MOVN;
						}else{
							act_mvp_y = PAGE_MOVN;
						}
					}

					act_pgoal.y = ( pos_ofs + (act_mvp_y > 0 ? -1 : 0 )  ) * (int)act_page.y;

					if( act_size.y < - act_pgoal.y ){
						act_mvp_y = 0;
						act_pgoal.y = - act_size.y;
					}
				}


				// pmov is the per-frame page step; its sign is the opposite of mvp, which from
				// here on only flags direction and activity.
				act_pmov = new CPoint(-act_mvp_x,-act_mvp_y);
			}

			act_tap = false;
		}

		if( !act_tap ){
			// loop returns true only on a frame where movement ran and both velocities ended at
			// zero.
			bool update = false;
			// メンティ移動
			if( act_page == null ){
				if( act_mvp_x != 0 ){
					update = true;
					act_mvp_x = libGame.minus(act_mvp_x,1);
					act_pos.x += act_mvp_x;

					if( act_pos.x >= 0 ){
						act_pos.x = 0;
						act_mvp_x = 0;
					}else if( act_pos.x < - act_size.x ){
						act_pos.x = -act_size.x;
						act_mvp_x = 0;
					}
				}
				if( act_mvp_y != 0 ){
					update = true;
					act_mvp_y = libGame.minus(act_mvp_y,1);
					act_pos.y += act_mvp_y;

					if( act_pos.y >= 0 ){
						act_pos.y = 0;
						act_mvp_y = 0;
					}else if( act_pos.y < - act_size.y ){
						act_pos.y = -act_size.y;
						act_mvp_y = 0;
					}
				}
			//ページ移動
			}else{
				if( act_mvp_x != 0 ){
					update = true;
					// The offset keeps stepping while it stays on the same side of the goal. A
					// step that would cross lands exactly on the goal and stops, e.g. -230 with +8
					// steps reaches -200.
					if( act_pos.x > act_pgoal.x == act_pos.x + act_pmov.x > act_pgoal.x ){
						act_pos.x += act_pmov.x;
					}else{
						act_pos.x = act_pgoal.x;
						act_mvp_x = 0;
					}
				}
				if( act_mvp_y != 0 ){
					update = true;
					if( act_pos.y > act_pgoal.y == act_pos.y + act_pmov.y > act_pgoal.y ){
						act_pos.y += act_pmov.y;
					}else{
						act_pos.y = act_pgoal.y;
						act_mvp_y = 0;
					}
				}

			}

			// 移動完了
			if( update ) return (act_mvp_x == 0 && act_mvp_y == 0);

		}

		return false;
	}

}

public class libSingle<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                // If nothing is found, an error is logged and null is returned, and the next
                // access searches again.
                instance = (T)FindObjectOfType(typeof(T));

                if (instance == null)
                {
                    Debug.LogError(typeof(T) + "is nothing");
                }
            }
            return instance;
        }
    }
}
