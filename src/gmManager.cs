using UnityEngine;


/// <summary>
/// Base of each scene's manager: Start runs startEx, Update runs updateEx unless waitStop holds it.
/// </summary>
public class gmManager : MonoBehaviour
{
	protected	GameObject	obj_canvas;
	private		bool		wait_flg;

	//=========================================
	// 開始
	//=========================================
	void Start()
	{
		startEx();
	}

	//=========================================
	// 更新
	//=========================================
	void Update()
	{
		if(wait_flg) { return; }
		updateEx();
	}

	public virtual void startEx() { }
	public virtual void updateEx() { }

	/// <summary>
	/// Finds the scene's canvas by name.
	/// </summary>
	public void init(string canvas_name)
	{
		obj_canvas = libSprite.searchObj(canvas_name);
	}

	public void waitStop()
	{
		wait_flg = true;
	}
	public void waitEnd()
	{
		wait_flg = false;
	}
}
