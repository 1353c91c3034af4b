/*
 * Gives a single persistent instance that maps virtual button numbers to keyboard keys and answers
 * pressed, held and released queries through Input. Update counts how many frames each button has
 * been held, and getBtnHold turns that count into auto-repeat pulses whose interval shrinks as the
 * hold continues.
 */
using UnityEngine;
public class libSwCon : libSingle<libSwCon> {
	//=========
	// Singeltonに変更
	//=======
	//=============
	// 当たり判定ボタン番号定義
	//==============
	public const int BTN_NO = 0;
	public const int BTN_LEFT = 1;
	public const int BTN_RIGHT = 2;
	public const int BTN_UP = 3;
	public const int BTN_DOWN = 4;
	public const int BTN_A = 5;
	public const int BTN_B = 6;
	public const int BTN_X = 7;
	public const int BTN_Y = 8;
	public const int BTN_L = 9;
	public const int BTN_R = 10;
	public const int BTN_PLUS = 11;
	public const int BTN_MNS = 12;

	public const int BTN_MAX = 13;
	//=====
	//==
	// ホールド計算用
	//=========
	private int[] hold_count = new int[BTN_MAX];
	/// <summary>
	/// Counts the repeats during the current hold; holdCount divides by it to shorten the interval,
	/// and Update caps it at 8.
	/// </summary>
	private int[] hold_chk = new int[BTN_MAX];
	private const int HOLD_TIME_MAX = 16;
	private const int HOLD_TIME_MIN = 6;


	// Awakeで初期化
	void Awake()
	{
		libGame.log ("libSwCon_awake");
		//Singleton化
		if (this != Instance)
		{
			// When Instance already points to another object, only this component is removed, not
			// its GameObject.
			Destroy(this);
		}
		else
		{
			gameObject.name = "libSwCon";
			DontDestroyOnLoad(gameObject);
			// 全ボタン初期化
			for (int i = 0; i < BTN_MAX; i++) {
				hold_count [i] = 0;
				hold_chk [i] = 0;
			}
		}
	}
	// 配置データ様（プラットフォーム依存）
	KeyCode getkey_dat(int btn_n){
		// Numbers with no mapping, including BTN_NO, give KeyCode.None, which the query methods
		// report as not pressed.
		KeyCode rt = KeyCode.None;
		switch (btn_n) {
		case BTN_LEFT:
			rt = KeyCode.LeftArrow;
			break;
		case BTN_RIGHT:
			rt = KeyCode.RightArrow;
			break;
		case BTN_UP:
			rt = KeyCode.UpArrow;
			break;
		case BTN_DOWN:
			rt = KeyCode.DownArrow;
			break;
		case BTN_A:
			rt = KeyCode.A;
			break;
		case BTN_B:
			rt = KeyCode.B;
			break;
		case BTN_X:
			rt = KeyCode.X;
			break;
		case BTN_Y:
			rt = KeyCode.Y;
			break;
		case BTN_L:
			rt = KeyCode.L;
			break;
		case BTN_R:
			rt = KeyCode.R;
			break;
		case BTN_PLUS:
			rt = KeyCode.Space;
			break;
		case BTN_MNS:
			rt = KeyCode.Q;
			break;
		}
		return rt;
	}
	//================
	// ボタン押し
	// 
	//get
	public   bool getBtnDown(int btn_n, int ids=0){
		KeyCode key_n = getkey_dat (btn_n);
		if (key_n == KeyCode.None) {
			return false;
		}
		return Input.GetKeyDown (key_n);
	}
	//================
	// ボタン押しっ放し
	// 
	//get
	public   bool getBtnOn(int btn_n, int ids=0){
		KeyCode key_n = getkey_dat (btn_n);
		if (key_n == KeyCode.None) {
			return false;
		}
		return Input.GetKey (key_n);
	}
	//================
	// ボタン押し放し
	// 
	//get
	public   bool getBtnUp(int btn_n, int ids=0){
		KeyCode key_n = getkey_dat (btn_n);
		if (key_n == KeyCode.None) {
			return false;
		}
		return Input.GetKeyUp (key_n);
	}
	//================
	// ボンボンチェック
	//
	//get
	private int holdCount(int btn_n){
		// Interval in frames: 16/(0+1) = 16 before the first repeat, 16/2 = 8 before the second,
		// then 16/3 = 5, which is raised to the minimum of 6.
		int rc = HOLD_TIME_MAX/(hold_chk[btn_n] + 1);
		if (rc < HOLD_TIME_MIN) {
			rc = HOLD_TIME_MIN;
		}
		return rc;
	}
	//================
	// ボンボン
	// 
	//get
	public   bool getBtnHold(int btn_n, int ids=0){

		KeyCode key_n = getkey_dat (btn_n);

		if (key_n == KeyCode.None) {
			return false;
		}
		// A count of 1 marks a pulse: the first held frame and each frame right after Update
		// resets the count. It reports the value left by the latest Update.
		if (hold_count[btn_n] == 1) {
			return true;
		}
		return false;
	}
	//===============
	// ゲームパット見るか聞きにいくか
	//ビルド表示
	//=========
	public   void ShowControllerSupport(){
	}


	// Updateで情報更新
	void Update()
	{

		for (int i = 0; i < BTN_MAX; i++) {
			if (getBtnOn (i)) {
				// The count is checked before it is raised, so after a reset to 0 the increment
				// makes it 1, which is the pulse getBtnHold looks for.
				if (hold_count [i] >= holdCount(i)) {
					hold_count [i] = 0;
					if (hold_chk [i] < 8) {
						hold_chk [i] += 1;
					}
				}
				hold_count [i]++;

			} else {
				// Releasing the key resets both counters, so the next hold starts again with the
				// long 16-frame interval.
				hold_count [i] = 0;
				hold_chk [i] = 0;
			}
		}
	}
}
