/*
 * Wraps one sprite atlas and a growable array of UI Image objects that are found by generated
 * names. Objects are created by pushSprite, pushSpriteEx, pushSpriteW or pushSpWakuInit, which
 * pick a slot, record name to slot in the dictionary, build a GameObject with that name and finish
 * it in pushSpInit. The per-id setters and tween starters turn an id and suffix back into the
 * object through getSpriteObj and hand it to the static chg helpers. Atlas lookups are cached by
 * sprite name. Static helpers also cover 2D-collider touch tests, box colliders, object search,
 * prefab copies, text objects and a fade-out effect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.U2D;
using System.Collections.Generic;

public class libSprite{
//フィールド変数の宣言
	private string	mst_nm		;			// マスター名
	private SpriteAtlas	       		mst_atlas	;		// スプライトアトラス
	private int 	          		mst_max		;		// 数
	private Transform 	      		oya_trans	;		// 親
	/// <summary>
	/// Maps each generated object name to its slot in spr. Lookups and deletes index it directly,
	/// so a name that was never pushed, or was already deleted, makes the Dictionary indexer throw
	/// KeyNotFoundException.
	/// </summary>
	private Dictionary<string, int>  name = new Dictionary<string, int>();
	private const string def_spnm = "_sprite";
	private bool camera_set_overlay;
	/// <summary>
	/// A slot is free while it holds null; getFreeNo hands out the first such slot, and the delete
	/// methods set slots back to null.
	/// </summary>
	private GameObject[]		spr			;			// アイテム配列
	/// <summary>
	/// Stores what the atlas returned for each name, including null for names the atlas does not
	/// contain, so each name is looked up in the atlas at most once.
	/// </summary>
	private Dictionary<string, Sprite> sprite_atlas_dict = new Dictionary<string, Sprite>();
//=============
// コンストラクタ
// at_fname = アトラス名
//num=スプライト数
//trs=親
//==============
	public libSprite(string  at_fname, int num, Transform trs,bool overlay =true){
		camera_set_overlay = overlay;
		// The `as` cast yields null when nothing is found at that path or the asset is not a
		// SpriteAtlas; Atlas_ChkSprite guards against that case.
		mst_atlas	= Resources.Load (at_fname) as SpriteAtlas ;
		mst_nm		= at_fname;
		mst_max		= num;
		oya_trans	= trs;
		spr 		= new GameObject[num];
		for (int i = 0; i < num; i++) {
			spr [i] = null;	
		}
	}
//============
//アトラスセット
//==========
	public  libSprite(SpriteAtlas _atlas){
		// This constructor sets only the atlas and the overlay flag, so the name prefix, the
		// parent and the slot array keep their default values.
		camera_set_overlay = false;
		mst_atlas = _atlas;
	}
//=============
//スプライト名取得
//===============
	public string getSpriteName(int no, string nm=def_spnm){
		// The name is prefix, suffix, then number; for example, prefix "ui", the default suffix
		// and no = 3 give "ui_sprite3". The delete and lookup methods rebuild names the same way.
		return mst_nm + nm + no.ToString ();
	}
//=================
//スプライト使用可否判定
// spstr = spstr名
//===================
	public bool Atlas_ChkSprite(string spstr){
		
		// A cached entry answers first, so a name cached as null reports false. Otherwise the
		// atlas is asked directly, and that answer is not added to the cache.
		if (sprite_atlas_dict.ContainsKey(spstr))
		{
		return sprite_atlas_dict[spstr] != null;
		}
		if (mst_atlas == null) return false;
		return mst_atlas.GetSprite(spstr)!=null;
	}
//========
//スプライト取得
//======
	public Sprite Atlas_GetSprite(int sp_no){
		
		// ListSA.getn turns the number into a sprite name, and that name is the cache key. A name
		// the atlas lacks is cached as null, and the Image then shows no sprite.
		string spstr = ListSA.getn(sp_no);
		
		if (!sprite_atlas_dict.ContainsKey(spstr))
		{
		sprite_atlas_dict[spstr] = mst_atlas.GetSprite(spstr);
		}
		return sprite_atlas_dict[spstr];
	}
//============
//spstr名から取得
//============
	public Sprite Atlas_GetSpriteN(string spstr){
		
		if (!sprite_atlas_dict.ContainsKey(spstr))
		{
		sprite_atlas_dict[spstr] = mst_atlas.GetSprite(spstr);
		}
		return sprite_atlas_dict[spstr];
	}
//========
//空きbox検索
//========
	private int getFreeNo(){
		// Linear scan from slot 0, so the lowest freed slot is reused first.
		for (int i = 0; i < mst_max; i++) {
			if (spr [i] == null) {
				return i;
			}
		}
		// When every slot is full, one more slot is added and returned, so no object is overwritten.
		Array.Resize(ref spr, ++mst_max);
		return mst_max - 1;
	}
//==========
//スプライト初期化
//obj:GameObject
//trans:親
//sp_no:Image番号
//vec:位置
//a:色
//================
	public void pushSpInit(GameObject obj, Transform trans, int sp_no, Vector3 vec, float a=1.0f)
	{
		// The object is parented before its scale and local position are set, so both values are
		// taken relative to the given parent.
		obj.transform.SetParent (trans);
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = vec;
		// Adding an Image to a plain GameObject also gives it a RectTransform, which SetNativeSize
		// then resizes.
		Image im = obj.AddComponent<Image>();
		im.sprite = Atlas_GetSprite(sp_no);
		// Only alpha is taken from the caller; red, green and blue stay at the new Image's default
		// colour.
		im.color = new Color(im.color.r, im.color.g, im.color.b, a);
		// Sizes the RectTransform to the pixel size of the chosen sprite.
		im.SetNativeSize ();
	}
//============
//スプライト登録
//sp_id:スプライトのid.delete用
//sp_no:Image番号
//vec:位置
//a:色
//trans:親ユニーク指定
//============
	public void pushSpriteEx(int sp_id,int sp_no, Vector3 vec, float a=1.0f,Transform trans =null, string nm = def_spnm){
		if (trans == null) {
			trans = oya_trans;
		}
		// Here sp_id serves both as the name's number and as the slot index, so reusing an id
		// points its name at the same slot again.
		name [getSpriteName (sp_id,nm)] = sp_id;
		GameObject obj = spr [name [getSpriteName (sp_id,nm)]] = new GameObject (getSpriteName (sp_id,nm));
		pushSpInit (obj, trans, sp_no, vec, a); 
	}
//============
//スプライト登録
//sp_no:Image番号
//vec:位置
//a:色
//trans:親ユニーク指定
//===========
	public int pushSprite(int sp_no, Vector3 vec, float a=1.0f,Transform trans =null){
		// When the array is full, it grows by one slot (see getFreeNo).
		int no = getFreeNo ();
		pushSpriteEx (no, sp_no, vec, a, trans);
		return no;
	}
//============
//スプライト登録(複数検索)
//  trans:親
//sp_no:Image番号
//vec:位置
//a:色
//===========
	public void pushSpriteW(Transform trans,int sno ,int sp_no, Vector3 vec, float a=1.0f, string nm = def_spnm){
		// Unlike pushSpriteEx, the name's number (sno) and the slot are independent: the slot
		// comes from getFreeNo, and only the dictionary links them.
		name [getSpriteName (sno,nm)] = getFreeNo();
		GameObject obj = spr [name [getSpriteName (sno,nm)]] = new GameObject (getSpriteName (sno,nm));
		pushSpInit (obj, trans, sp_no, vec, a); 
	}
//===============
//スプライトシートセット
//set_nm:スプライト名
//sp_no:Image番号
//waku:登録枚数
//pr_t:親ユニーク
//===============
	public void pushSpWakuInit(string  set_nm, int sp_no, int waku, Transform pr_t = null){
		if (pr_t == null) {
			pr_t = oya_trans;
		}
		// Creates waku objects named with set_nm and the numbers 0 to waku-1, all at the parent's
		// origin with alpha 0, so they start invisible until a setter changes them.
		for (int i = 0; i < waku; i++) {
			pushSpriteW (pr_t, i, sp_no, Vector3.zero,0.0f,set_nm);
		}
	}
//==============
//単独スプライト削除
//================
	public void delSpOne(int sp_id){
		// Works only with the default suffix; objects made with another suffix need delSpSet. The
		// name entry is removed last because the two lines before it still look it up.
		GameObject.Destroy (getSpriteObj (sp_id, def_spnm));
		spr [name [getSpriteName (sp_id, def_spnm)]] = null;
		name.Remove(getSpriteName(sp_id,def_spnm));
	}
//================
// 複数スプライト削除
//================
	public void delSpSet(string  nm, int waku){
		for (int i = 0; i < waku; i++) {
			string nmm = getSpriteName (i,nm);
			// Rebuilds the same names that pushSpWakuInit made with suffix nm and numbers 0 to
			// waku-1, destroys each object, frees its slot and drops its name.
			GameObject.Destroy (spr [name [nmm]]);
			spr [name [nmm]] = null;
			name.Remove(nmm);
		}
	}
//=============
// スプライトオブジェ取得
//sp_id:指定id
//nm:スプライト識別用
//===========
	public GameObject getSpriteObj(int no, string nm=def_spnm){
		// Resolves in two steps: generated name to slot through the dictionary, then slot to
		// object; a freed slot gives null.
		return spr [name[getSpriteName (no, nm)]];
	}
//========
// スプライトが指定id_spriteかチェック
//sp_id:指定id
//nm:スプライト識別用
//return:指定id_spriteならtrue
//======
	public bool chkTouchSpno(int no, string nm=def_spnm){
		// Uses touch number 0 and this instance's overlay setting.
		return chkTouchObject (getSpriteObj(no,nm));
	}

////////////
// 単独用
/////////

	public bool chkTouchObject(GameObject gobj, Vector3 tpos){
		return chkTouchObj(gobj, tpos,camera_set_overlay);
	}
//==============
// スプライトがタッチ箇所にいるか調べる
// gobj = 調べるスプライト
// tpos = タッチ位置
//return:当たっていたらtrue
//==============
	public bool chkTouchObject(GameObject gobj, int tno=0){
		return chkTouchObj(gobj, tno, camera_set_overlay);
	}
//===========
// 静的メソッドver
//==========
	public static bool chkTouchObj(GameObject gobj, Vector3 tpos,bool coverlay_flg=true){
		if (gobj == null) {
			libGame.log ("chk_touch_obj = null");
			return false;
		}
		// Instance IDs are compared so that only a collider on gobj itself counts; colliders on
		// its children or parent do not.
		int instanceIDobj = gobj.gameObject.GetInstanceID ();

		// With overlay on, the screen position is used as it is, which matches the world positions
		// of objects under a screen-space overlay canvas. Otherwise the main camera converts it to
		// world space first.
		if (coverlay_flg == false) {
			tpos = Camera.main.ScreenToWorldPoint (tpos);
		}
		// Every 2D collider under the point is checked, so objects lying on top of gobj do not
		// hide it.
		foreach(Collider2D col in Physics2D.OverlapPointAll(tpos))
		{
			int instanceIDtouch = col.gameObject.GetInstanceID ();
			if (instanceIDobj == instanceIDtouch) {
				return true;
			}
		}
		return false;
	}
//============
//　入力用のタッチタイプ用
//===============
	public static bool chkTouchObj(GameObject gobj, int tno=0,bool coverlay_flg=true){
		// The position comes from libTouch.GetPosition, which gives Vector3.zero when that touch
		// or mouse button is not active.
		return chkTouchObj (gobj, libTouch.GetPosition(tno), coverlay_flg);
	}
//=============
// スプライト変更
//sp_id:指定id
//sp_no:Image指定番号
//nm:スプライト識別用
//===============
	public void setImg(int sp_id, int sp_no, string nm=def_spnm){

		chgImg (getSpriteObj (sp_id,nm), sp_no);
	}
//===============
// スプライト位置変更
//sp_id:指定id
//pos:位置
//nm:スプライト識別用
//===============
	public void setPos(int sp_id, CPoint pos, string nm=def_spnm){
		chgPos (getSpriteObj (sp_id, nm), pos);
	}
//====
//スケール
//===
	public void setScale(int sp_id, CPoint sc, string nm=def_spnm){
		chgScale (getSpriteObj (sp_id, nm), sc);
	}
//==========
// 回転
//==========
		public void setRotate(int sp_id, float rot, string nm=def_spnm){
		chgRotate (getSpriteObj (sp_id, nm), rot);
	}
//============
//スプライト色変更
//sp_id:指定id
//col:カラー情報
//nm:スプライト識別用
//==============
	public void setColor(int sp_id, Color col, string nm=def_spnm){
		chgColor (getSpriteObj (sp_id, nm), col);
	}
//=============
//スプライト色変更中間
//===============
	public void setColorI(int sp_id, int r, int g, int b, float a, string nm=def_spnm){
		chgColorI (getSpriteObj (sp_id, nm), r, g, b, a);
	}
//==========
//アルファ変更
//==========
	public void setAlpha(int sp_id, float a, string nm=def_spnm){
		chgAlpha (getSpriteObj (sp_id, nm), a);
	}
//==========
//　位置とImageID変更
//=============
	public void setIPA(int sp_id, int sp_no, CPoint pos, float a, string nm=def_spnm){
		// The image is changed first, because chgImg resets the size to the new sprite; position
		// and alpha are then applied to that object.
		setImg (sp_id, sp_no, nm);
		setPos (sp_id, pos, nm);
		setAlpha (sp_id, a, nm);
	}
//==============
//位置と色変更
//===============
	public void setPA(int sp_id, CPoint pos, float a, string nm=def_spnm){
		setPos (sp_id, pos, nm);
		setAlpha (sp_id, a, nm);
	}
//=================
//画像と色変更
//================
	public void setIA(int sp_id, int sp_no, float a, string nm=def_spnm){
		setImg (sp_id, sp_no, nm);
		setAlpha (sp_id, a, nm);
	}
//============
//移動　Tween用
//==============
	public Tween setTwMove(int sp_id, CPoint bef_pos, CPoint aft_pos, float speed, string nm=def_spnm){

		return chgTwMove (getSpriteObj (sp_id, nm), bef_pos, aft_pos, speed);
	}

//========
//アルファ　Tween用
//==========
	public Tween setTwAlpha(int sp_id, float bef_alpha, float aft_alpha, float speed, string nm = def_spnm ){
		return chgTwAlpha (getSpriteObj (sp_id, nm), bef_alpha, aft_alpha, speed);
	}
//==============
//回転　Tween用
//==========
	public Tween setTwRotate(int sp_id, float bef_rotate, float aft_rotate, float speed, string nm = def_spnm){
		return chgTwRotate (getSpriteObj (sp_id, nm), bef_rotate, aft_rotate, speed);
	}
//========
//拡大縮小　Tween用
//===========
	public Tween setTwScale(int sp_id, CPoint bef_scale, CPoint aft_scale, float speed, string nm = def_spnm){
		return chgTwScale (getSpriteObj (sp_id, nm), bef_scale, aft_scale, speed);
	}

//libGame用追加
//============
//libGameから呼ばれるスプライト用
//obj=スプライトオブジェ
//trans=親
//rec=rect（矩形）型
//col=色
//=============
	public static void pushImgInit(GameObject obj, Transform trans, CRect rec,Color col){
		obj.transform.SetParent (trans);
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition =new Vector3(rec.x,rec.y,0.0f);
		// AddComponent<Image> also adds the RectTransform that the next line reads; rec.w and
		// rec.h set its size, and rec.x and rec.y its local position.
		obj.AddComponent<Image>().color = col;
		RectTransform rect = obj.GetComponent<RectTransform> ();
		rect.sizeDelta = new Vector2 (rec.w, rec.h);
	}
	//===============
	// オブジェ探索
	//obj_name=オブジェの名前
	//pr_t=親 null指定で、全体から探索
	// nactive = 非アクティブオブジェも探索対象か
	//return = 探索して見つかったオブジェ
	//===========
	public static GameObject searchObj(string obj_name, Transform pr_t = null, bool nactive = false)
	{
		// With no parent, GameObject.Find searches the whole scene. With a parent, a direct child
		// path is tried first, then all descendants, inactive ones too when nactive is true. The
		// first name match wins, and null is returned when nothing matches.
		GameObject gobj=null;
		if (pr_t == null) {
			gobj = GameObject.Find (obj_name);
		}
		if (gobj == null && pr_t != null) {
			Transform target_tra = pr_t.Find (obj_name);
			if (target_tra != null) {
				return target_tra.gameObject;
			}
			// GetComponentsInChildren includes pr_t's own transform, so the parent itself can be
			// returned if its name matches.
			foreach (Transform inbox_tr in pr_t.gameObject.GetComponentsInChildren<Transform>(nactive))
			{
				if (inbox_tr.name == obj_name ) 
				{
					return inbox_tr.gameObject;
				}

			}
		}
		return gobj;
	}

	//============
	// 単独オブジェクト用
	//============
	public static void setCollider(GameObject gobj, Vector2 size)
	{
		if (gobj == null) {
			return;
		}
		// A BoxCollider2D that already exists is left unchanged, including its size; only a newly
		// added collider gets sized.
		BoxCollider2D box =gobj.GetComponent<BoxCollider2D> ();
		if (box == null) {
			box = gobj.AddComponent<BoxCollider2D> ();
			// A negative x width means "use the RectTransform size"; the one-argument overload
			// passes (-1, -1) to get that.
			if(size.x < 0.0f)
			{
				RectTransform rect = gobj.GetComponent<RectTransform> ();
				box.size = new Vector2 (rect.sizeDelta.x, rect.sizeDelta.y);
				return;
			}
			box.size = size;
		}
	}
	public static void setCollider(GameObject gobj)
	{
		setCollider (gobj,new Vector2(-1.0f,-1.0f));
	}
	//=====
	// オフセット入り
	//=====
	public static void setCollider(GameObject gobj,Vector2 offset, Vector2 size)
	{
		if (gobj == null) {
			return;
		}
		BoxCollider2D box =gobj.GetComponent<BoxCollider2D> ();
		if (box == null) {
			box = gobj.AddComponent<BoxCollider2D> ();
			// As in the two-argument version, offset and size are applied only when the collider
			// is newly added.
			box.offset = offset;
			box.size = size;
		}
	}
	public static void setColl_pivot(GameObject gobj)
	{
		RectTransform rect = gobj.GetComponent<RectTransform> ();
		// Moves the box to the centre of the rect whatever the horizontal pivot is: pivot.x = 0
		// with width 200 gives offset x = -((0 - 0.5) * 200) = 100, and pivot.x = 1 gives -100.
		// The vertical pivot is not adjusted.
		setCollider (gobj,new Vector2(-((rect.pivot.x - 0.5f)*rect.sizeDelta.x),0.0f), new Vector2(rect.sizeDelta.x,rect.sizeDelta.y));
	}

	//=======
	// 画像替え（中間）
	//======
	public void chgImg(GameObject obj, int sp_no){
		Image im = obj.GetComponent<Image> ();
		im.sprite = Atlas_GetSprite(sp_no);
		im.SetNativeSize ();
	}
	//=====
	// 位置替え（中間）
	//=====
	public static void chgPos(GameObject obj, CPoint pos)
	{
		// Keeps the current local z, so only x and y change.
		obj.transform.localPosition = new Vector3 (pos.x, pos.y, obj.transform.localPosition.z);
	}
	//========
	// スケール（中間）
	//========
	public static void chgScale(GameObject obj, CPoint sc){
		obj.transform.localScale = new Vector3 (sc.x, sc.y, obj.transform.localScale.z);
	}
	//========
	// 回転（中間）
	//======
	public static void chgRotate(GameObject obj, float rot){
		// Keeps the x and y Euler angles and sets only the z rotation, in degrees.
		obj.transform.localEulerAngles = new Vector3 (obj.transform.localEulerAngles.x, obj.transform.localEulerAngles.y, rot);
	}
	//=======
	// 色替え（中間）
	//=====
	public static void chgColor(GameObject obj, Color col){
		Image im = obj.GetComponent<Image> ();
		im.color = col;

	}
	//============
	// 色替え[中間](指定状態)
	//==========
	public static void chgColorI(GameObject obj, int r, int g, int b, float a){
		// Takes 0 to 255 channel values; multiplying by 1.0f makes the division floating point, so
		// r = 128 gives about 0.502 instead of the integer result 0.
		chgColor (obj, new Color(1.0f* r/255, 1.0f*g/255, 1.0f*b/255, a));
	}
	//==================
	// アルファ替え（中間）
	//================
	public static void chgAlpha(GameObject obj, float a){
		Image im = obj.GetComponent<Image> ();
		// Reads the current colour first so that red, green and blue are kept and only alpha
		// changes.
		chgColor (obj, new Color (im.color.r, im.color.g, im.color.b, a));
	}
	//=====
	// 位置・スケール、色変更
	//======
	public static void chgPSA(GameObject obj, CPoint pos, CPoint sc, float a)
	{
		chgPos (obj, pos);
		chgScale (obj, sc);
		chgAlpha (obj, a);
	}
	//=====
	// 位置、色変更
	//====
	public static void chgPA(GameObject obj, CPoint pos, float a){
		chgPos (obj, pos);
		chgAlpha (obj,a);
	}
	//============
	// Tween中間
	//===============
	//=========
	// 移動
	//bef_posから移動
	//=======
	public static Tween chgTwMove(GameObject obj, CPoint bef_pos, CPoint aft_pos, float speed)
	{
		// A null start position means "start from where the object is now". The tween target has z
		// of 0.
		if (bef_pos != null) {
			chgPos (obj, bef_pos);
		}
		return obj.transform.DOLocalMove (new Vector3 (aft_pos.x, aft_pos.y), speed);
	}
	//========
	// アルファ
	//===============
	public static Tween chgTwAlpha(GameObject obj, float bef_alpha, float aft_alpha, float speed)
	{
		Image img = obj.GetComponent<Image> ();
		// A negative start value such as -1 skips setting the start, so the fade begins from the
		// current alpha; any value from 0 up is applied first.
		if (bef_alpha > -0.1f) {
			chgAlpha (obj, bef_alpha);
		}

		// The getter and setter capture the Image, so the tween keeps writing to that component
		// for its whole duration.
		return DOTween.ToAlpha (() => img.color, color => img.color = color, aft_alpha, speed);
	}
	//========
	// 回転
	//============
	public static Tween chgTwRotate(GameObject obj, float bef_rotate, float aft_rotate, float speed)
	{
		// Same rule as chgTwAlpha: a negative start angle keeps the current rotation as the start.
		if (bef_rotate > -0.1f) {
			chgRotate (obj, bef_rotate);
		}
		// The target has x and y rotation of 0, so those axes also tween to 0 during the turn.
		return obj.transform.DOLocalRotate (new Vector3 (0.0f, 0.0f, (aft_rotate)), speed);
	}
	//=============
	// スケール
	//============
	public static Tween chgTwScale(GameObject obj, CPoint bef_scale, CPoint aft_scale, float speed)
	{
		// A null start scale keeps the current scale as the tween's starting point.
		if (bef_scale != null) {
			chgScale (obj, bef_scale);
		}
		return obj.transform.DOScale (new Vector3(aft_scale.x, aft_scale.y), speed);
	}
//=============
// ここまで　スプライト
//=============
// テキスト用　ここから
//==============
// テキスト用
//色替え（中間）
	public static void chgTColor(GameObject obj, Color col){
		Text im = obj.GetComponent<Text> ();
		im.color = col;

	}
//====
// テキスト用　色替え[中間](指定状態)
//=====
	public static void chgTColorI(GameObject obj, int r, int g, int b, float a){
		// Same 0 to 255 conversion as chgColorI, but applied to a Text component instead of an
		// Image.
		chgTColor (obj, new Color(1.0f* r/255, 1.0f*g/255, 1.0f*b/255, a));
	}

//=====
//　テキスト用　アルファ替え（中間
//======
	public static void chgTAlpha(GameObject obj, float a){
		Text im = obj.GetComponent<Text> ();
		chgTColor (obj, new Color (im.color.r, im.color.g, im.color.b, a));
	}

//====
//ここまでテキスト用
//===
	//追加項目

	//=====
	//prefab読み込み
	//============
	//prefabを参照にしたオブジェクトロード
	//=========
	public static GameObject loadPrefab(string fname, Transform parent, string name="prefab_obj")
	{
		//オブジェ
		GameObject new_Object = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(fname));
		// The prefab's local position is saved before parenting, because SetParent keeps the world
		// position and would change the local one; it is restored after the scale is reset.
		Vector3 kari = new_Object.transform.localPosition;
		//インスペクター名
		new_Object.name = name;
		//親の設定
		new_Object.transform.SetParent(parent);
		//キャンバスのスケールはー
		new_Object.transform.localScale = new Vector3(1f,1f,1f);
		//キャンバスの位置
		new_Object.transform.localPosition = kari;
		return new_Object;
	}
	//==========
	// テキストオブジェ初期化
	//=======
	public static Text createTextObj(Transform parent, Vector3 pos, string def_t="aaa")
	{
		//テキスト
		//オブジェ
		GameObject go = new GameObject();
		//親の設定
		go.transform.SetParent(parent);
		//テキスト位置
		go.transform.localPosition = pos;
		go.name = "test_text";
		//キャンバスのスケールはー
		go.transform.localScale = new Vector3(1f,1f);
		//テキストエリアを設定
		RectTransform rect = go.AddComponent<RectTransform>();
		// The text area is a fixed 640 by 240 box with centred 32-point built-in Arial, so longer
		// text has to fit or overflow that box.
		rect.sizeDelta = new Vector2(640f, 240f);
		//テキストコンポーネントを追加
		Text text = go.AddComponent<Text>();
		//サイズ変更します
		text.fontSize = 32;
		//Arialを利用
		text.font = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font;
		//テキスト表示
		text.alignment = TextAnchor.MiddleCenter;
		//テキストを入力
		text.text = def_t;
		return text;
	}
		//============
		// prefabを参照にしたオブジェクト増設
		//===========
	public static GameObject duplicatePrefab(GameObject d_obj,
		                                   string name, Vector3 pos, Transform trans)
	{
		//事前にprefab登録が必須
		GameObject new_obj =UnityEngine.Object.Instantiate(d_obj);
		new_obj.name = name;
		new_obj.transform.SetParent(trans);
		new_obj.transform.localScale = new Vector3(1f, 1f, 1f);
		new_obj.transform.localPosition = pos;
		// Scale, position and rotation are all reset relative to the new parent, so the copy does
		// not keep the source's transform.
		new_obj.transform.localEulerAngles = new Vector3(0, 0, 0);
		return new_obj;
	}
	//==========
	// 拡大しながら消えるエフェクト追加
	//============
	public static void addEffect(GameObject d_obj){
		GameObject obj = UnityEngine.Object.Instantiate(d_obj);
		//元画像に拡大縮小表示処理があると、拡大されてしまうため、下記設定
		obj.name = d_obj.name + "_copy";
		// The copy is made a child of the source with no local offset, scale or rotation, so it
		// sits exactly over the original and follows it while it moves.
		obj.transform.SetParent(d_obj.transform);
		obj.transform.localScale = new Vector3(1f,1f,1f);
		obj.transform.localPosition = new Vector3(0,0,0);
		obj.transform.localEulerAngles = new Vector3(0,0,0);
		obj.AddComponent<CanvasGroup>();
		float time2=1.0f;
		obj.transform.DOScale(new Vector3(1.2f,1.2f),time2);
		// Over one second the CanvasGroup fades the whole copy to alpha 0 while it grows to 1.2;
		// the copy destroys itself when the fade completes.
		obj.GetComponent<CanvasGroup>().DOFade(0f, time2).OnComplete(() =>{ UnityEngine.Object.Destroy(obj); });
	}



}
