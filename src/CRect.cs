/*
 * Holds a rectangle as a position plus width and height, and converts its position with the same
 * 640/360 offset and y flip as CPoint while leaving width and height unchanged.
 */
using UnityEngine;

/// <summary>
/// 矩形（TLmode)
/// 座標系を指定してベクトルにする
/// </summary>
public class CRect
{
	public CRect()
	{
		x = 0f;
		y = 0f;
		w = 0f;
		h = 0f;
	}

	public CRect( float x , float y , float w , float h )
	{
		this.x = x;
		this.y = y;
		this.w = w;
		this.h = h;
	}

	public CRect( CRect other )
	{
		x = other.x;
		y = other.y;
		w = other.w;
		h = other.h;
	}

	public static CRect changer( Vector3 vec , float w , float h)
	{
		return new CRect( vec.x + 640f , (-vec.y + 360f) , w , h );
	}

	public static CRect center( float x , float y , float w , float h)
	{
		return new CRect( x - 640f , (360f - y) , w , h );
	}

	public static CRect center( CRect other )
	{
		return center( other.x , other.y , other.w , other.h);
	}

	public static CRect touchrect(CPoint pos , float w , float h)
	{
		// Treats pos as the rectangle's middle, for example pos (100, 50) with w 40 and h 20 gives
		// a rectangle at (80, 40) of size 40 by 20.
		return new CRect( pos.x - (w/2) , pos.y - (h/2) , w , h );
	}

	/// <summary>
	/// 座標
	/// </summary>
	public float x;	
	public float y;
	public float w;	
	public float h;
}
