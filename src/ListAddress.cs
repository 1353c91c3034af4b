using System.Collections.ObjectModel;


/// <summary>
/// BGMのアドレスリスト
/// </summary>
public static class ListAddressBGM
{
	/// <summary>
	/// BGM：メニュー（1）
	/// </summary>
	public const int AUDIO_BGM_MENU = 0;

	/// <summary>
	/// BGM：通常数字プレイ（1）
	/// </summary>
	public const int AUDIO_BGM_PLAY1 = 1;

	/// <summary>
	/// BGM：通常数字プレイ（2）
	/// </summary>
	public const int AUDIO_BGM_PLAY2 = 2;

	/// <summary>
	/// BGM：通常数字プレイ（3）
	/// </summary>
	public const int AUDIO_BGM_PLAY3 = 3;

	/// <summary>
	/// The order must match the AUDIO_BGM_* constants: each constant is an index into this list,
	/// for example AUDIO_BGM_PLAY2 = 2 maps to bgm_play2.wav.
	/// </summary>
	public static readonly ReadOnlyCollection<string> list_sa =
		new ReadOnlyCollection<string>(new[] {
			"Assets/AsbData/bgm/bgm_menu.wav",

			"Assets/AsbData/bgm/bgm_play1.wav",
			"Assets/AsbData/bgm/bgm_play2.wav",
			"Assets/AsbData/bgm/bgm_play3.wav",
		});


	/// <summary>
	/// ファイル名を取得する
	/// </summary>
	public static string getn(int no)
	{
		// no must be 0 to 3; other values throw ArgumentOutOfRangeException.
		return list_sa[no];
	}
}

/// <summary>
/// SEのアドレスリスト
/// </summary>
public static class ListAddressSE
{
	/// <summary>
	/// SE：メニュー：戻る
	/// </summary>
	public const int AUDIO_M_BACK = 0;

	/// <summary>
	/// SE：メニュー：カーソル
	/// </summary>
	public const int AUDIO_M_CURSOR = 1;

	/// <summary>
	/// SE：メニュー：何もしない
	/// </summary>
	public const int AUDIO_M_NON = 2;

	/// <summary>
	/// SE：メニュー：NO
	/// </summary>
	public const int AUDIO_M_OKN = 3;

	/// <summary>
	/// SE：メニュー：YES
	/// </summary>
	public const int AUDIO_M_OKY = 4;

	/// <summary>
	/// SE：メニュー：ページ変更
	/// </summary>
	public const int AUDIO_M_PAGE = 5;

	/// <summary>
	/// SE：プレイ：クリア
	/// </summary>
	public const int AUDIO_P_CLEAR = 6;

	/// <summary>
	/// SE：プレイ：効果範囲アイテム：ブロック
	/// </summary>
	public const int AUDIO_P_EFFECT_3X3 = 7;

	/// <summary>
	/// SE：プレイ：効果範囲アイテム：全て
	/// </summary>
	public const int AUDIO_P_EFFECT_ALL = 8;

	/// <summary>
	/// SE：プレイ：効果範囲アイテム：行・列
	/// </summary>
	public const int AUDIO_P_EFFECT_LINE = 9;

	/// <summary>
	/// SE：プレイ：カーソル移動
	/// </summary>
	public const int AUDIO_P_NUM_CURSOR = 10;

	/// <summary>
	/// SE：プレイ：反応要素数字消去
	/// </summary>
	public const int AUDIO_P_NUM_ERASE_SUB = 11;

	/// <summary>
	/// SE：プレイ：入力：エラー
	/// </summary>
	public const int AUDIO_P_NUM_INPUT_ERROR = 12;

	/// <summary>
	/// SE：プレイ：入力：メイン
	/// </summary>
	public const int AUDIO_P_NUM_INPUT_MAIN = 13;

	/// <summary>
	/// SE：プレイ：入力：間違
	/// </summary>
	public const int AUDIO_P_NUM_INPUT_MISS = 14;

	/// <summary>
	/// SE：プレイ：入力：サブ
	/// </summary>
	public const int AUDIO_P_NUM_INPUT_SUB = 15;

	/// <summary>
	/// SE：プレイ：選択：ホイール
	/// </summary>
	public const int AUDIO_P_WHEEL_MOVE = 16;

	/// <summary>
	/// SE：その他：広告（pi）
	/// </summary>
	public const int AUDIO_PI = 17;

	/// <summary>
	/// The order must match the AUDIO_* constants 0 to 17: inserting a path shifts every later
	/// sound. For example, AUDIO_P_CLEAR = 6 maps to p_clear.wav.
	/// </summary>
	public static readonly ReadOnlyCollection<string> list_sa =
	new ReadOnlyCollection<string>(new[] {
		"Assets/AsbData/se/m_back.wav",
		"Assets/AsbData/se/m_cursor.wav",
		"Assets/AsbData/se/m_non.wav",
		"Assets/AsbData/se/m_okn.wav",
		"Assets/AsbData/se/m_oky.wav",
		"Assets/AsbData/se/m_page.wav",

		"Assets/AsbData/se/p_clear.wav",
		"Assets/AsbData/se/p_effect_3x3.wav",
		"Assets/AsbData/se/p_effect_all.wav",
		"Assets/AsbData/se/p_effect_line.wav",
		"Assets/AsbData/se/p_num_cursor.wav",
		"Assets/AsbData/se/p_num_erase_sub.wav",
		"Assets/AsbData/se/p_num_input_error.wav",
		"Assets/AsbData/se/p_num_input_main.wav",
		"Assets/AsbData/se/p_num_input_miss.wav",
		"Assets/AsbData/se/p_num_input_sub.wav",
		"Assets/AsbData/se/p_wheel_move.wav",

		"Assets/AsbData/se/pi.wav"
		});


	/// <summary>
	/// ファイル名を取得する
	/// </summary>
	public static string getn(int no)
	{
		// no must be 0 to 17; anything else throws ArgumentOutOfRangeException.
		return list_sa[no];
	}
}
