/*
 * Static helpers shared across the game. updDisplay fits the real window to the fixed 1280x720
 * layout and stores the result through setGmdisp; the pHU/pHD/pHL/pHR edge helpers read that
 * stored size, so they reflect the last updDisplay call. Two random sources sit side by side:
 * Unity's generator, and a seedable one whose state is rn_holder. The rest is integer and trig
 * math, score stepping, number and time formatting, rectangle tests and small Unity wrappers.
 * strTime, DeltaToInt and IntToDelta treat time as frames at 60 per second.
 */
using UnityEngine;
using System;

public static class libGame
{
	public const int mst_width	= 1280;
	public const int mst_height = 720;

	public	static	int	sc_width	= 1280;
	public	static	int	sc_height	= 720;

	public	static	int gm_width	= 1280;
	public	static	int gm_height	= 720;
	/// <summary>
	/// Despite the name, this holds the scale from screen pixels to design units (chg_mst), not a
	/// width/height ratio.
	/// </summary>
	public	static	float gm_aspect	= 1.0f;
	public static	int	gfps = 60;

	public static void log(string str)
	{
		Debug.Log(str);
	}

	public static string logs_cp(CPoint pos)
	{
		return "["+pos.x+" , "+pos.y+"]";
	}


	public static void setGmdisp(int scw, int sch, int w, int h, float asp)
	{
		sc_width = scw; sc_height = sch;
		gm_width = w; gm_height = h;
		gm_aspect = asp;
	}

	/// <summary>
	/// A screen narrower than 16:9 keeps width 1280 and grows the height; a wider one keeps height
	/// 720 and grows the width. Example 1024x768: asp 1.333 &lt; 1.778, scale 1280/1024 = 1.25,
	/// game size 1280x960. Example 2560x1080: scale 720/1080 ≈ 0.667, game size 1706x720.
	/// </summary>
	public static void updDisplay()
	{
		if( UnityEngine.Screen.width == sc_width && UnityEngine.Screen.height == sc_height )
			return;

		float	scw = UnityEngine.Screen.width;
		float	sch = UnityEngine.Screen.height;
		float	asp	= scw / sch;
		log("SC : " + asp + " __ " + scw + "," + sch);

		float	mstasp = 1280.0f / 720.0f;
		float	chg_mst = 1.0f;
		int		gmw = mst_width;
		int		gmh = mst_height;

		if( asp < mstasp ){		// 画画面だとき
			chg_mst = 1280.0f / scw;
			log("yoko__");
			gmh =  (int)(sch * chg_mst);
		}else{							// 横画面のとき
			chg_mst = 720 / sch;
			log("tate__");
			gmw = (int)(scw * chg_mst);
		}

		log("GM : " + chg_mst + " __ " + gmw + "," + gmh);
		setGmdisp ((int)scw, (int)sch, gmw, gmh, chg_mst);
	}

	public static int rand(int max)
	{
		return UnityEngine.Random.Range( 0, max );
	}

	public static long rn_holder = 1;
	/// <summary>
	/// Each call advances rn_holder by a fixed multiply-add and returns bits 16 to 30, so results
	/// lie in 0..32767 and the same sequence repeats after the same o_srand seed.
	/// </summary>
	public static int o_rand()
	{
		rn_holder = rn_holder * 214013L + 2531011L;
		return (int)(rn_holder >> 16) & 0x7fff;
	}
	public static int o_rand(int max)
	{
		return o_rand() % max;
	}
	public static void o_srand(long s)
	{
		rn_holder = s;
	}
	//////// screen pcnti
	public static float screenRate()
	{
		return	(UnityEngine.Screen.height*1.0f) / (UnityEngine.Screen.width*1.0f);
	}

	/// <summary>
	/// Edges of the visible area in design units, centred on the 1280x720 layout; with gm_height
	/// 960, pHU is -120 and pHD is 840.
	/// </summary>
	public	static int	pHU()	{ return -(gm_height - mst_height) / 2; }
	public	static int	pHD()	{ return mst_height + (gm_height - mst_height) / 2; }
	public	static int	pHL()	{ return -(gm_width - mst_width) / 2; }
	public	static int	pHR()	{ return mst_width + (gm_width - mst_width) / 2; }


	// 演算系
	public static int	abs(int n)
	{
		if( n < 0 ) return	-n;
		return	n;
	}

	public static long absL(long n)
	{
		if( n < 0 ) return	-n;
		return	n;
	}

	public static int absmax(int n, int max)
	{
		if( abs(n) >= abs(max) )	return	mark(n) * abs(max);
		return	n;
	}

	public static int	mark(int n)
	{
		if( n < 0 ) return -1;
		return 1;
	}
	public static int	minus(int n, int m)
	{
		if( mark(n) == 1 ) return n-m;
		return n+m;
	}


	/// <summary>
	/// Wraps to the opposite bound rather than by modulo: n 9, m 3, range 0..9 gives 0, not 2.
	/// </summary>
	public static int	chgnumLoop(int n, int m, int min, int max)
	{
		n += m;

		if( n > max ) n = min;
		if( n < min ) n = max;

		return	n;
	}

	public static int	chgnumLimit(int n, int m, int min, int max)
	{
		n += m;

		if( n > max ) n = max;
		if( n < min ) n = min;

		return	n;
	}

	/////////////
	// 乱数
	public static float	grndnp(int n)	{ return rndn()*n * rndpm(); }

	public static float	rndn()	{ return rand(1000) * 1.0f * 0.001f; }
	public static float	grndn(float n)	{ return rndn() * n; }
	public static int	rndpm()	{ if( rand(2) != 0 ) return -1; return 1; }

	///////////
	// 時間処理

	public static 	float	getfps()
	{
		return	1.0f / UnityEngine.Time.deltaTime;
	}

	public static 	float	get_1fps()
	{
		return	1.0f / gfps;
	}


	// 時間割合を求める
	public static	float	getNonf(int ctt, int max)
	{
		return	ctt * 1.0f / max;
	}

	public static 	float	getSinfC(int ctt, int max)
	{
		return	Mathf.Sin( (ctt * 360 / max) * Mathf.PI/180 );
	}

	public static	float	getSinf360(int ctt, int max)
	{
		// Multiplying degrees by PI/360 halves the angle, so this traces one hump: 0 at ctt 0, 1
		// at ctt max/2, 0 again at ctt max.
		return	Mathf.Sin( (ctt * 360 / max) * Mathf.PI/360 );
	}

	public static	float	getSinf180(int ctt, int max)
	{
		return	Mathf.Sin( (ctt * 180 / max) * Mathf.PI/360 );
	}

	public	static float getCosf(int rot)
	{
		return	UnityEngine.Mathf.Cos( (rot % 360) * 0.01745329251994329576923690768489f );
	}
	public	static float getSinf(int rot)
	{
		return	UnityEngine.Mathf.Sin( (rot % 360) * 0.01745329251994329576923690768489f );
	}
	public	static CPoint anglePos(CPoint pos, int rot, float len)
	{
		return	new CPoint(pos.x - len * getCosf(rot), pos.y + len * getSinf(rot));
	}
	/// <summary>
	/// Returns whole degrees 0..359 with y flipped; from (0,0) to (0,10), fb is -10, atan2 gives
	/// -90 degrees, and the result is 270.
	/// </summary>
	public	static int angleGet(CPoint p1, CPoint p2)
	{
		float	fa = (p2.x - p1.x);
		float	fb = -1 * (p2.y - p1.y);
		float	f_atan = UnityEngine.Mathf.Atan2(fb, fa);
		if( f_atan > 0 && fb < 0 ) f_atan -= Mathf.PI;		// σ(-p/2〜-p)の範囲で-pに落ちる
		else if( f_atan < 0 && fb > 0 ) f_atan += Mathf.PI;	// σ(0〜p/2)の範囲でpに躍進

		int	rz = (int)(f_atan * 180 / Mathf.PI);
		if( rz < 0 )	return	360 + rz;
		return	rz;
	}

	/// <summary>
	/// Counts the decimal digits of |num|: for 345 the loop stops when el reaches 1000 and returns
	/// 3. Zero returns 1, and values of ten digits or more run out the loop and return 0.
	/// </summary>
	public static int KetaGet(int num)
	{
		if( num < 0 )	num = -num;
		if( num == 0 ) return 1;

		int	kt = 0;
		int	el = 1;
		while( kt < 10 ){
			if( num < el ) return kt;
			kt++;
			el *= 10;
		}
		return	0;
	}

	public static int KetaGetL(long num)
	{
		if( num < 0 )	num = -num;
		if( num == 0 ) return 1;

		int	kt = 0;
		long	el = 1;
		while( kt < 16 ){
			if( num < el ) return kt;
			kt++;
			el *= 10;
		}
		return	0;
	}

	public static int	KetaMax(int keta)
	{
		int	rz = 1;
		for( int i = 0; i < keta; i++ ){
			rz *= 10;
		}
		return	rz - 1;
	}


	public static int[]	sortSmall(int []push, int len = -1)
	{
		int	cnt_max = push.Length;
		if( len != -1 ) cnt_max = len;

		int []set_int = new int[cnt_max];
		for( int i = 0; i < cnt_max; i++ ){
			set_int[i]	= push[i];
		}

		Array.Sort( set_int );

		for( int i = 0; i < cnt_max; i++ ){
			push[i]	= set_int[i];
		}

		return	push;
	}


	/// <summary>
	/// Moves the shown value np one step toward target sc. divn is 1, 11, 111, … with as many
	/// digits as the gap, so it never exceeds the gap and np never passes sc. Example sc 500 from
	/// np 0: steps of 111 give 111, 222, 333. The gap is then 167, under twice 111, so the step
	/// drops to 22.
	/// </summary>
	public	static	int	ChgScore(int sc, int np)
	{
		if( sc == np ) return	sc;

		int	num = abs(sc - np);
		int	keta = KetaGet(num);

		int	divn = 0;
		int	cnt = 0;
		int	divc = 1;
		while( cnt < keta ){
			if( num < divc ){
				break;
			}else{
				divn += divc;
			}
			cnt++;
			divc *= 10;
		}

		if( num >= divn * 2 ){
			if( divn <  10 )	num *= 2;
		}else{
			if( divn >  10 )	divn /= 5;		// 数字が前回のと近づいたら飛び級できなくする
		}
		if( sc > np ) return np + divn;
		return np - divn;
	}


	public		static long	ChgScoreL(long sc, long np)
	{
		if( sc == np ) return	sc;

		long	num = absL(sc - np);
		int		keta = KetaGetL(num);

		long	divn = 0;
		int		cnt = 0;
		long	divc = 1;
		while( cnt < keta ){
			if( num < divc ){
				break;
			}else{
				divn += divc;
			}
			cnt++;
			divc *= 10;
		}

		if( num >= divn * 2 ){
			if( divn <  10 )	num *= 2;
		}else{
			if( divn >  10 )	divn /= 5;		// 数字が前回のと近づいたら飛び級できなくする
		}
		if( sc > np ) return np + divn;
		return np - divn;
	}

	// 文字列操作
	public	static	string	CommaNum(long num)
	{
		// Walks digits from the right, putting a comma before every third unless the next
		// character is the minus sign: 1234567 gives 1,234,567 and -123456 gives -123,456.
		string	target = num.ToString() ?? "";

		string	rz_s = "";
		char[]	cary = target.ToCharArray();
		int		alen = cary.Length;
		for(int	i = 0; i < alen; ++i){
			if( (i%3)==0 && i>0 && cary[alen-1-i] != '-') rz_s = "," + rz_s;
			rz_s = cary[alen-1-i].ToString() + rz_s;
		}
		return	rz_s;
	}

	public	static	string	AddZeroNum(int num, int keta)
	{
		string	target = "";

		int	kt = 0;
		int	el = 1;
		while( kt < keta ){
			if( kt > 0 && num < el ) target += "0";
			kt++;
			el *= 10;
		}
		return	target + num.ToString();
	}



	// 8桁に分けて格納( int * 2 で16桁 )
	public	static	void	strNumInt_set(string	setnum, int[] put)
	{
		// Splits a digit string into 8-digit chunks from the right, lowest in put[0]: 1234567890
		// gives put[0] 34567890 and put[1] 12. put needs 1 + (len-1)/8 entries, any non-digit
		// makes int.Parse throw, and an empty string leaves put[0] at 0.
		int	len = setnum.Length;
		int	sisu = 1 + (len-1) / 8;
		for( int i = 0; i < sisu; ++i ){
			int	pt = (len-1) - i*8;
			put[i] = 0;

			int	j = 0;
			int	sisu_i = 1;
			for(; j < 8; ++j ){
				if( pt-j<0 ) break;
				put[i] += sisu_i * int.Parse(setnum.Substring( pt-j, 1 ));
				sisu_i *= 10;
			}
		}
	}

	/// <summary>
	/// With 60 frames per second, t 4530 gives 0:01:15.5, and hours are t/216000; from ten hours
	/// on, the display is capped at 9:59:59.9.
	/// </summary>
	public	static	string	strTime(int t)
	{
		int s = (t/60) % 60;
		int sp = ((t%60) * 100 / 60)/10;
		int m = (t/60/60) % 60;
		int h = (t/60/60/60);

		if( h >= 10 ){
			h = 9;
			m = 59;
			s = 59;
			sp = 9;
		}
		
		return	 AddZeroNum(h,1) + ":" + AddZeroNum(m,2) + ":" + AddZeroNum(s,2) + "." + sp;
	}

	public	static int DeltaToInt( float _time ){
		int		i_t = (int)_time;
		int		sub_t = (int)((_time - i_t) * 60.0f);
		return	i_t * 60 + sub_t;
	}

	public	static float	IntToDelta( int tt ){
		int	 its = tt/60;
		float		fsub = (tt%60) * 1.0f / 60.0f;

		return	its + fsub;
	}

	// 矩形判定
	public	static	bool	BoxCheck(CPoint pos, CRect r)
	{
		// Half-open test: a point exactly on the right or bottom edge is outside, while BoxHitChk
		// counts touching edges as a hit.
		if(	r.x <= pos.x && pos.x < r.x + r.w
		&& r.y <= pos.y && pos.y < r.y + r.h )	return	true;
		return	false;
	}

	public	static	bool	BoxHitChk(CRect p1, CRect p2)
	{
		if( p2.x <= p1.x + p1.w && p1.x <= p2.x + p2.w
		&&	p2.y <= p1.y + p1.h && p1.y <= p2.y + p2.h ) return true;
		return false;
	}

	public	static UnityEngine.Color	ColorGet(int c, float a = 1.0f)
	{
		return	new UnityEngine.Color( ((c>>16)&0xff)/255.0f, ((c>>8)&0xff)/255.0f, ((c>>0)&0xff)/255.0f, a );
	}

	///////////////////////////////////////////////////////
	public	static	bool	isEditor()
	{
		return	UnityEngine.Application.platform == RuntimePlatform.WindowsEditor
		||	UnityEngine.Application.platform == RuntimePlatform.OSXEditor;
	}

	public	static	bool	networkOk()
	{
		return	UnityEngine.Application.internetReachability != NetworkReachability.NotReachable;
	}

	public	static	DG.Tweening.Tween	waitAction( float delay, DG.Tweening.TweenCallback cb )
	{
		return	DG.Tweening.DOVirtual.DelayedCall( delay, cb );
	}
}
