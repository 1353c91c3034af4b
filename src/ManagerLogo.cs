using UnityEngine;

#if	true
using DG.Tweening;
#endif


public class ManagerLogo : gmManager {


	public	GameObject	obj_makername;
	public	GameObject	obj_black;


	private	bool		logo_end;
	private	int			load_flg;
	private	int			load_count;

	//=========================================
	// 開始
	//=========================================
	public override void startEx()
	{
		init("Logo_Canvas");

		CanvasGroup cg1 = obj_makername.GetComponent<CanvasGroup>();
		CanvasGroup cg2 = obj_black.GetComponent<CanvasGroup>();
		cg1.alpha	= 0f;
		cg2.alpha	= 0f;

		float fade_time		= 0.3f;
		float disp_count	= 1.0f;

		Sequence sequence = DOTween.Sequence();

		sequence.AppendInterval(0.2f);

		sequence.Append(cg1.DOFade(1f, fade_time));
		sequence.Join(cg2.DOFade(1f, fade_time));

		sequence.AppendInterval(0.01f);	// 真っ暗時に遷移完了しないよう保険

		sequence.AppendCallback(
			()=>
			{
			}
		);

		//----------------

		sequence.AppendInterval(disp_count);


		//ここからフェードアウト

		sequence.Append(cg1.DOFade(0f, fade_time));

		sequence.AppendCallback(
			()=>{
				libSingle<canvasField>.Instance.PushStart();
				libSingle<canvasField>.Instance.popLoad_Start(true);
			}
		);

		sequence.AppendInterval(0.1f);

		sequence.OnComplete(
			()=>
			{
				logo_end = true;
			}
		);
	}


	//=========================================
	// 更新
	//=========================================
	public override void updateEx()
	{
		if(logo_end)
		{
			if(libSingle<canvasField>.Instance.popLoad_waitNow())
			{
				logo_end = false;

				libGame.log(load_count + "ccc , " + Time.realtimeSinceStartup);

				libSingle<canvasField>.Instance.chgFirstScene();
			}
		}
	}
}
