using UnityEngine;
using System;


/// <summary>
/// Stores a version number and a fixed-size int array through Easy Save 3 keys.
/// </summary>
public class SaveOther: libMngSave.SaveManager{
	//======
	//保存/読込パス
	//クラウド保存都合上、urlを加算しない
	//======
	//==============
	//セーブパラメータ用
	//==============
	//データ連動用バージョン
	private const string SV_NAME_VERSION = "vvv";
	//その他データ
	private const string SV_NAME_OTHERD = "OtherData";
	//時間データ
	private const string SV_NAME_TIME = "TimeD";

	//=========
	// その他データ最大数
	// config
	//=========
	int OTHERD_MAX = 4096;

	//======================
	// データ管理
	//======================
	//データ連動用バージョン(交換用)
	int data_version;
	//セーブデータ
	int[] other_data;
	//===============================
	// 初期化データ作成
	//==============
	public override void init( int d_max){

		libGame.log ("SaveOther_init " + ES3.KeyExists("uhoho"));

		//セーブデータバージョン
		data_version = 0;

		//セーブデータ
		OTHERD_MAX = d_max;
		// Every slot starts at 0. d_max sets the valid range of ono.
		other_data = new int[d_max];

	}
	//=============================
	// ロード
	//=============
	public override void dataLoad(Action<bool> cb) {


		//データが有るかどうか
		if (ES3.KeyExists (SV_NAME_VERSION)) {
			dataLoadNow ();
			libGame.log ("data_load ok!!");
			cb (false);
		} else {
			libGame.log ("data_init ");
			// With no saved data, a new version from 1..10000 is picked and the callback receives
			// true to signal a first start.
			data_version = libGame.rand (10000) + 1;
			cb (true);

		}
	}
	//==========
	// 開始時からの処理
	//=========
	private void dataLoadNow(){
		//バージョン
		data_version = ES3.Load<int>(SV_NAME_VERSION);
		//セーブデータ１
		other_data = ES3.Load<int[]>(SV_NAME_OTHERD);
		// A save with fewer slots than OTHERD_MAX grows to it; the added slots start at 0.
		Array.Resize(ref other_data, Math.Max(other_data.Length, OTHERD_MAX));
	}
	//===========================
	// セーブ
	//=============
	public override void dataSave(){

		//バージョン
		ES3.Save<int>(SV_NAME_VERSION, data_version);
		//セーブデータ１
		ES3.Save<int[]>(SV_NAME_OTHERD,other_data);
		libGame.log ("save_now");

	}
	//=================
	// 削除
	//================
	public override void dataDelete(Action first_cb){
		for (int i = 0; i < OTHERD_MAX; i++) {
			other_data [i] = 0;
		}
		// The callback runs after the clear and before the save, so anything it changes is saved
		// too.
		first_cb ();
		dataSave ();
	}

	//================
	// その他データ取得
	//=========
	public override int otherdGet(int ono){
		// ono must be inside the array bounds, or it throws IndexOutOfRangeException.
		return other_data [ono];
	}
	//================
	// その他データ登録
	//========
	public override void otherdSet(int ono, int num){
		other_data [ono] = num;
	}
}
