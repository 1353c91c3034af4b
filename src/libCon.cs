/*
 * A singleton MonoBehaviour that gives game code one place to query pad buttons, repeating held
 * buttons, number keys and mouse-wheel steps. Button queries forward to an MngController backend,
 * which Awake creates and initialises. Each frame, Update first advances hold timers for the
 * connected players from the backend's button state and then calls the backend's upd. getBtnHold
 * reads those timers, so it reflects the state computed in the last Update.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// コントローラーライブラリ
/// </summary>
public class libCon : libSingle<libCon>{


	//各ボタンのインデックス
	public enum PadBtn
	{
		/// <summary>
		/// none takes index 0, and max gives the second dimension of the hold arrays.
		/// </summary>
		none = 0,
		LEFT , RIGHT , UP , DOWN , A , B , X , Y , L , R ,PLUS , MNS,
		max
	}

	//何番目
	public enum Player
	{
		no1 , no2 , no3 , no4 ,
		max
	}

	/// <summary>
	/// コントローラーマネージャーの基底
	/// </summary>
	public abstract class MngController
	{
		public abstract void init();
		public abstract void upd();
		public abstract int getControllerCount();
		public abstract bool getControllerFlg( Player pl = Player.no1 );
		public abstract bool getBtnDown( PadBtn _btn , Player pl = Player.no1 );
		public abstract bool getBtnOn( PadBtn _btn , Player pl = Player.no1 );
		public abstract bool getBtnUp( PadBtn _btn , Player pl = Player.no1 );

		public virtual void ShowControllerSupport()
		{
		}
		public virtual bool KeyBoard_UseFlg()
		{
			return true;
		}
		public virtual bool FirstKey_Check()
		{
			return true;
		}
		public virtual int getConLastNumber()
		{
			return 1;
		}
		public virtual int getConActiveNum()
		{
			return 1;
		}
	}

	//コントローラーマネージャー
	MngController MngCon;


	private const float HOLD_WAIT_TIME = 0.13f;
	/// <summary>
	/// Indexed [player, button]; the fixed first dimension of 4 matches the upper clamp in
	/// getConNum.
	/// </summary>
	private float[,] hold_time = new float[4,(int)PadBtn.max];
	private bool[,] hold_flg = new bool[4,(int)PadBtn.max];
	private Dictionary<int , List<KeyCode>> Num_Keyboard = new Dictionary<int, List<KeyCode>>(){
		{0 , new List<KeyCode>(){KeyCode.Alpha0 , KeyCode.Keypad0}},
		{1 , new List<KeyCode>(){KeyCode.Alpha1 , KeyCode.Keypad1}},
		{2 , new List<KeyCode>(){KeyCode.Alpha2 , KeyCode.Keypad2}},
		{3 , new List<KeyCode>(){KeyCode.Alpha3 , KeyCode.Keypad3}},
		{4 , new List<KeyCode>(){KeyCode.Alpha4 , KeyCode.Keypad4}},
		{5 , new List<KeyCode>(){KeyCode.Alpha5 , KeyCode.Keypad5}},
		{6 , new List<KeyCode>(){KeyCode.Alpha6 , KeyCode.Keypad6}},
		{7 , new List<KeyCode>(){KeyCode.Alpha7 , KeyCode.Keypad7}},
		{8 , new List<KeyCode>(){KeyCode.Alpha8 , KeyCode.Keypad8}},
		{9 , new List<KeyCode>(){KeyCode.Alpha9 , KeyCode.Keypad9}}
	};

	// マウスホイールの累積スクロール量
	private float totalScrollAmount = 0.0f;
	// 最後にスクロールが検出された時刻
	private float lastScrollTime = 0.0f;
	// スクロール検出までの待機時間（秒
	private float waitScrollTime = 0.0f;
		

	//初期化
	void Awake()
	{
		libGame.log( "libCon_awake" );
		// Instance comes from libSingle; any other copy removes only this component, leaving its
		// GameObject, and stops.
		if ( this != Instance ) {
			Destroy( this );
			return;
		}

		this.gameObject.name = "libCon";
		DontDestroyOnLoad( gameObject );			

		
		// Every forwarding method below uses MngCon, so it has to be created here before any
		// query.
		MngCon = new ControllerPC();
		MngCon.init();
		
	}
	void Start()
	{
	}

	/// <summary>
	/// コントローラー更新処理
	/// </summary>
	void  Update ()
	{
		//各コントローラーのホールドタイムを更新
		int conNum = this.getConNum();
		for (int i = 0; i < conNum; i++)
		{
			if(this.getConFlg((Player)i)){
				for (int j = 0; j < (int)PadBtn.max; j++)
				{
					if(this.getBtnDown((PadBtn)j , (Player)i)){
						hold_flg[i , j] = true;
						// Starting from minus HOLD_WAIT_TIME makes the first repeat wait twice as
						// long: from 0 the timer drops to -0.13, and it takes 0.26 s of holding to
						// reach 0.13.
						hold_time[i , j] -= HOLD_WAIT_TIME;

					}else if(this.getBtnOn((PadBtn)j , (Player)i)){
						hold_time[i , j] +=  Time.deltaTime;
						// The assignment inside the condition sets the flag on every held frame,
						// true only when the timer reaches the threshold; subtracting it
						// afterwards makes the flag come back about every 0.13 s.
						if(hold_flg[i , j] = hold_time[i , j] >= HOLD_WAIT_TIME ){
							hold_time[i , j] -= HOLD_WAIT_TIME;
						}

					}else{
						// A released button clears both values, so the next press starts the cycle
						// from 0.
						hold_flg[i , j] = false;
						hold_time[i , j] = 0f;
					}
				}
				
			}
		}
		MngCon.upd();
	}
	
	/// <summary>
	/// ボタンがトリガーされているか
	/// </summary>
    public bool getBtnDown( PadBtn _btn , Player pl = Player.no1 )
    {
		return MngCon.getBtnDown(_btn, pl);
    }

	/// <summary>
	/// ボタンがオンか
	/// </summary>
    public bool getBtnOn( PadBtn _btn , Player pl = Player.no1 )
    {
		return MngCon.getBtnOn(_btn, pl);
    }

	/// <summary>
	/// ボタンを離したか
	/// </summary>
    public bool getBtnUp( PadBtn _btn , Player pl = Player.no1 )
    {
		return MngCon.getBtnUp(_btn, pl);
    }
	/// <summary>
    /// ホールドタイムに到達したか
    /// </summary>
	public bool getBtnHold( PadBtn _btn , Player pl = Player.no1 )
	{
		// Reads the flag written in Update rather than asking the backend.
		return hold_flg[(int)pl , (int)_btn];
	}


	public void ShowControllerSupport()
	{ 
		MngCon.ShowControllerSupport();
	}

	public int getConNum()
	{
		int con_num = MngCon.getControllerCount();
		int rc = con_num;
		// Clamped to 1 to 4, so Update checks player 1 even when the backend reports no controller
		// and stays inside the 4-row hold arrays; for example 0 becomes 1 and 6 becomes 4.
		if ( rc < 1 ) { rc = 1; }
		if ( rc >= 4 ) { rc = 4; }
		return rc;
	}
	public int getConLastNumber()
	{
		return MngCon.getConLastNumber();
	}
	public int getConActiveNum()
	{
		return MngCon.getConActiveNum();
	}
	
	public bool getConFlg( Player pl = Player.no1 )
	{
		return MngCon.getControllerFlg( pl );
	}

	public bool KeyBoard_UseFlg()
	{
		return MngCon.KeyBoard_UseFlg();
	}

	public bool FirstKey_Check()
	{
		return MngCon.FirstKey_Check();
	}
	public bool getBtnDown_NumKeyboard(int number)
	{
		// Numbers outside 0 to 9 return false; either the main-row key or the keypad key counts.
		if(Num_Keyboard.ContainsKey(number)){
			foreach(KeyCode key in Num_Keyboard[number])
			{
				if(Input.GetKeyDown(key)){ return true;}
			}
		}
		return false;
	}

	public int WheelAction()
	{
		float currentScrollAmount = Input.mouseScrollDelta.y;
		// マウスホイールの累積スクロール量が一定値を超えたらスクロールを検出したとする
		if (this.waitScrollTime <= 0.0f) // 最初のスクロールが実行された後、0.3秒間はスクロールを無視する
		{
			if (currentScrollAmount != 0)
			{
				this.totalScrollAmount += currentScrollAmount;
				this.lastScrollTime = Time.time;
			}
			else if(Time.time - this.lastScrollTime >= 1.0f)
			{
				this.totalScrollAmount = 0.0f;//長いことスクロールしてない場合は累積リセット
			}

			// Small deltas add up across frames, for example three frames of 0.02 reach 0.06 and
			// give 1; a negative total gives -1, and the total is cleared and a 0.3 s cooldown
			// starts.
			if (Mathf.Abs(this.totalScrollAmount) >= 0.05f)
			{
				int ret = Mathf.Sign(this.totalScrollAmount) > 0 ? 1 : -1;
				this.totalScrollAmount = 0.0f;
				this.waitScrollTime = 0.3f;
				return ret;
			}
		}
		else
		{
			// During the cooldown the wheel delta is discarded rather than added up, and the
			// countdown only advances by one frame's deltaTime each time WheelAction is called.
			waitScrollTime -= Time.deltaTime;
		}
		return 0;
	}
}
