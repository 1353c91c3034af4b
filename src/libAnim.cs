/*
 * Static helpers that read or drive the Animator on a GameObject, looking only at layer 0 for
 * state tags. The setters return early for objects whose own active flag is off, while the tag
 * checks make no such check.
 */
using UnityEngine;

public class libAnim
{

	public static AnimatorStateInfo getAnimatorStateInfo(GameObject obj) {
		return obj.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);		
	}

	/// <summary>
	/// 指定したタグになっているか
	/// </summary>
	public static bool chkTag(GameObject obj,string tag) {
		return getAnimatorStateInfo(obj).IsTag(tag);
	}

	/// <summary>
	/// 指定したタグだったらセットする
	/// </summary>
	public static bool chgTrigger(GameObject obj , string[] c_tag , string set_trg)
	{
		Animator anim = obj.GetComponent<Animator>();
		AnimatorStateInfo info = anim.GetCurrentAnimatorStateInfo(0);
		// Tags are tested in array order and at most one trigger is set; an empty array returns
		// false without setting anything.
		foreach (var tag in c_tag)
		{
			if(info.IsTag(tag)){
				anim.SetTrigger(set_trg);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// トリガーを設定する
	/// </summary>
	public static void setTrigger(GameObject obj , string set_trg)
	{
		// Checks activeSelf only, so an object switched off through an inactive parent still gets
		// the call.
		if ( !obj.activeSelf ) { return; }

		obj.GetComponent<Animator>().SetTrigger( set_trg );
	}

	/// <summary>
	/// 設定する
	/// </summary>
	public static void setInt(GameObject obj , string set_name , int num)
	{
		if ( !obj.activeSelf ) { return; }

		obj.GetComponent<Animator>().SetInteger( set_name , num );
	}

	/// <summary>
	/// 設定する
	/// </summary>
	public static void setBool(GameObject obj , string set_name , bool flg)
	{
		if ( !obj.activeSelf ) { return; }

		obj.GetComponent<Animator>().SetBool( set_name , flg );
	}
}
