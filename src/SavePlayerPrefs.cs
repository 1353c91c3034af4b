/*
 * Keeps save data in Unity PlayerPrefs as one integer per slot, plus a version value under its own
 * key. init must run first, because it sizes the slot array that every other method indexes.
 * dataLoad tells the caller through its callback whether stored data was found (false) or this is
 * a first start (true); the first-start branch writes fresh data straight away. otherdSet writes
 * one slot through to PlayerPrefs, while only dataSave calls PlayerPrefs.Save.
 */
using System;
using UnityEngine;
using static libMngSave;

/// <summary>
/// セーブ管理 プレイヤープリファレンス ver.211
/// </summary>
public class SavePlayerPrefs : SaveManager
{
	// ↓セーブデータ定義

	private const string KEY_DATA_INIT = "data_init";
	private const string KEY_OTHER_DATA = "other_data";
	private const string KEY_TIME_DATA = "time_data";

	private int data_init;
	private int data_version;
	private int[] other_data; // その他データ

	// その他データ数
	private int OTHERD_MAX = 4096;


	/// <summary>
	/// 初期化
	/// </summary>
	public override void init(int d_max)
	{
		libGame.log("SavePlayerPrefs_init " + d_max);

		data_version = 0;

		OTHERD_MAX = d_max;
		other_data = new int[d_max];
	}


	// ↓ファイルの読み書き

	/// <summary>
	/// データの読み込みを行う。
	/// 本処理は起動時の引継ぎ用データを初期化も兼ねています。
	/// </summary>
	public override void dataLoad(Action<bool> cb)
	{
		data_version = PlayerPrefs.GetInt(KEY_DATA_INIT, 0);
		// GetInt returns the default 0 when the key is absent, so zero or less means nothing was
		// saved before.
		if (data_version > 0)
		{
			dataLoadNow();

			libGame.log("data_load_pp");
			cb(false);
		}
		else
		{
			data_version = libGame.rand(10000) + 1;
			dataSave();
			cb(true);
		}
	}

	/// <summary>
	/// データの読み込み
	/// </summary>
	private void dataLoadNow()
	{
		// その他のデータ
		for (int cnt = 0; cnt < OTHERD_MAX; cnt++) {
			// Each slot gets its own key from prefix plus index, e.g. slot 5 is "other_data5".
			other_data[cnt] = PlayerPrefs.GetInt(KEY_OTHER_DATA + cnt, 0);
		}
	}

	/// <summary>
	/// データの書き込み
	/// </summary>
	public override void dataSave()
	{
		// バージョン上げても同じ端末内なら消えないようにセーブ
		PlayerPrefs.SetInt(KEY_DATA_INIT, data_version);

		// その他のデータ
		for (int cnt = 0; cnt < OTHERD_MAX; cnt++) {
			PlayerPrefs.SetInt(KEY_OTHER_DATA + cnt, other_data[cnt]);
		}


		// 忘れやすいので絶対書いたほうがいいコマンド 
		PlayerPrefs.Save();

		libGame.log("save_now " + data_version);
	}


	/// <summary>
	/// セーブ用：データを消す
	/// </summary>
	public override void dataDelete(Action first_cb)
	{
		// その他のデータ
		for (int cnt = 0; cnt < OTHERD_MAX; cnt++) {
			other_data[cnt] = 0;
		}

		// プレイヤープリファレンス本来の初期化処理
		PlayerPrefs.DeleteAll();

		// Runs after DeleteAll and before dataSave, so any slots the callback sets are written out
		// in the same save.
		first_cb();

		dataSave();
	}

	// ↓インプット（num）

	/// <summary>
	/// その他のセーブデータ
	/// </summary>
	public override int otherdGet(int ono) {
		return other_data[ono];
	}

	/// <summary>
	/// その他のセーブデータ
	/// </summary>
	public override void otherdSet(int ono, int num) {
		// ono must lie in 0 to d_max−1.
		other_data[ono] = num;

		// 呼ばれるごとに書き込んでるなら必要ありません（重要）
		PlayerPrefs.SetInt(KEY_OTHER_DATA + ono, other_data[ono]);
	}



}
