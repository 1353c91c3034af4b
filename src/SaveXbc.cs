using static libMngSave;
using System;
using UnityEngine;

/// <summary>
/// セーブ管理 構造体でデータを保持するセーブ ver.211
/// </summary>
public class SaveXbc : SaveManager
{
	// ↓キー名
	private const string SV_NAME_VERSION = "vvv";
	private const string SV_NAME_OTHERD = "OtherData";
	private const string SV_NAME_TIME = "TimeD";


	// ↓セーブデータ定義

	// システム情報
	public struct XbcSaveData
	{
		public int _ver1;
		public int _ver2;
		public int _ver3;
		public int _ver4;

		public XbcSaveData(int _ver, int max)
		{
			// The random fields are 1 to 10000, and _ver4 is 1 to 10; only _ver3 carries the given
			// version.
			_ver1 = libGame.rand(10000) + 1;
			_ver2 = libGame.rand(10000) + 1;
			_ver3 = _ver;
			_ver4 = libGame.rand(10) + 1;

			other_data = new int[max];
		}

		public int[] other_data; // その他データ
	}

	private XbcSaveData xDat;
	private const int NOW_VERSION = 7;

	// その他データ数
	private int OTHERD_MAX = 4096;


	/// <summary>
	/// 初期化
	/// </summary>
	public override void init(int d_max)
	{
		OTHERD_MAX = d_max;

		xDat = new XbcSaveData(NOW_VERSION, d_max);
	}


	// ↓ファイルの読み書き

	/// <summary>
	/// データの読み込み
	/// </summary>
	public override void dataLoad(Action<bool> cb)
	{
		// As SaveOther: true tells the caller that this is a first start.
		if (ES3.KeyExists(SV_NAME_VERSION))
		{
			xDat._ver3 = ES3.Load<int>(SV_NAME_VERSION);
			xDat.other_data = ES3.Load<int[]>(SV_NAME_OTHERD);
			Array.Resize(ref xDat.other_data, Math.Max(xDat.other_data.Length, OTHERD_MAX));
			cb(false);
		}
		else
		{
			cb(true);
		}
	}

	/// <summary>
	/// データの保存
	/// </summary>
	public override void dataSave()
	{
		ES3.Save<int>(SV_NAME_VERSION, xDat._ver3);
		ES3.Save<int[]>(SV_NAME_OTHERD, xDat.other_data);
	}


	/// <summary>
	/// セーブ用：データを消す
	/// </summary>
	public override void dataDelete(Action first_cb)
	{
		// 新しいデータで初期化
		xDat = new XbcSaveData(NOW_VERSION, OTHERD_MAX);

		// The callback sees the fresh zeroed struct before dataSave runs.
		first_cb();

		dataSave();
	}



	// ↓インプット（num）

	/// <summary>
	/// その他のセーブデータ
	/// </summary>
	public override int otherdGet(int ono)
	{
		return xDat.other_data[ono];
	}

	/// <summary>
	/// その他のセーブデータ
	/// </summary>
	public override void otherdSet(int ono, int num)
	{
		// XbcSaveData is a struct, but other_data is an array reference, so this write changes the
		// xDat field's array in place.
		xDat.other_data[ono] = num;
	}


}
