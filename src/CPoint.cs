/*
 * Holds a mutable 2D point and converts it between a top-left-origin space and a centered space,
 * using a fixed offset of 640 by 360 with the y axis flipped. The instance methods set, add, sub
 * and mul change this object and return it so calls can be chained, while cpy and the static
 * helpers create new objects. changer maps centered coordinates to top-left ones, center maps them
 * back, and vcenter wraps center's result in a Vector3 with z set to zero.
 */
using UnityEngine;

/// <summary>
/// 座標（TLmode)
/// 座標系を指定してベクトルにする
/// </summary>
public class CPoint
{
	public CPoint()
	{
		x = 0f;
		y = 0f;
	}

	public CPoint( float x , float y )
	{
		this.x = x;
		this.y = y;
	}

	public CPoint( CPoint other )
	{
		x = other.x;
		y = other.y;
	}

	/// <summary>
	/// The z component is dropped.
	/// </summary>
	public CPoint( Vector3 vec )
	{
		x = vec.x;
		y = vec.y;
	}

	/// <summary>
	/// Takes only the rectangle's position; its width and height are ignored.
	/// </summary>
	public CPoint( CRect other )
	{
		x = other.x;
		y = other.y;
	}

	public CPoint cpy()
	{
		return new CPoint( x , y );
	}

	public CPoint set( float x , float y )
	{
		this.x = x;
		this.y = y;
		return this;
	}
	public CPoint set( CPoint other )
	{
		this.x = other.x;
		this.y = other.y;
		return this;
	}

	public CPoint add( float x , float y )
	{
		this.x += x;
		this.y += y;
		return this;
	}
	public CPoint add( CPoint other )
	{
		this.x += other.x;
		this.y += other.y;
		return this;
	}

	public CPoint sub( float x, float y )
	{
		this.x -= x;
		this.y -= y;
		return this;
	}
	public CPoint sub( CPoint other )
	{
		this.x -= other.x;
		this.y -= other.y;
		return this;
	}

	public CPoint mul( float scalar )
	{
		this.x *= scalar;
		this.y *= scalar;
		return this;
	}


	public static CPoint vec2( Vector2 vec )
	{ return new CPoint( vec.x , vec.y ); }

	public static CPoint vec3( Vector3 vec )
	{ return new CPoint( vec.x , vec.y ); }

	public static CPoint changer( float x , float y )
	{
		return new CPoint( x + 640f , (-y + 360f) );
	}
	
	public static CPoint changer( CPoint other)
	{
		return new CPoint( other.x + 640f , (-other.y + 360f) );
	}

	public static CPoint changer( Vector3 vec)
	{
		return changer( vec.x , vec.y );
	}

	public static CPoint center( float x , float y )
	{
		// Inverse of changer, for example center(0, 0) gives (-640, 360), and changer(-640, 360)
		// gives (0, 0) again.
		return new CPoint( x - 640f , (360f - y) );
	}

	public static CPoint center( CPoint other )
	{
		return center( other.x , other.y );
	}

	public static Vector3 vcenter( float x , float y )
	{
		CPoint pos = center( x , y );
		return new Vector3( pos.x , pos.y , 0f );
	}

	public static Vector3 vcenter( CPoint other)
	{
		CPoint pos = center( other.x , other.y );
		return new Vector3( pos.x , pos.y , 0f );
	}

	public static Vector3 vec3( CPoint other)
	{
		// The two-argument Vector3 constructor sets z to 0.
		return new Vector3( other.x , other.y );
	}
	
	public static Vector3 vec3( float x , float y  )
	{
		return new Vector3( x , y );
	}
	
	/// <summary>
	/// 座標
	/// </summary>
	public float x;
	public float y;

}
