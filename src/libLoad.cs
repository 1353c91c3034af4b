/*
 * Reads AssetBundle files from StreamingAssets and loads every asset in a bundle into a dictionary
 * keyed by the asset's object name. It caches those dictionaries per path in _assetDictB, so each
 * file is read once. getObjectsOneShot and loadAsbOne read the file on every call and cache
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.Events; 

public static class libLoad
{
	private	static	Dictionary<string, Dictionary<string, UnityEngine.Object>>	_assetDictB = new Dictionary<string, Dictionary<string, UnityEngine.Object>>();

	public	static	void	init()
	{
	}

	private	static	bool	assetBFlg()
	{
		return	true;
	}

	private	static	string loadPath( string ld )
	{
		if( assetBFlg() == true ){
			return Application.streamingAssetsPath+"/"+ld;
		}else{
    		return	"AsbData"+ld+"/";
		}
	}

	// ファイルを後で読む用
	private	static	Dictionary<string, UnityEngine.Object>	loadAsbDictObj(string ld)
	{
		var dic = new Dictionary<string, UnityEngine.Object>();

		var asbData = File.ReadAllBytes(loadPath(ld));
		libGame.log("asb data "+ld+","+asbData.Length);
		var assetBundle = AssetBundle.LoadFromMemory(asbData);
        var assetList = assetBundle.GetAllAssetNames();

        for (var i = 0; i < assetList.Length; i++)
        {
            var obj = assetBundle.LoadAsset(assetList[i]);
            // On a name clash the first asset loaded is kept and later ones are skipped.
            if (obj != null && !dic.ContainsKey(obj.name))
            {
				libGame.log( string.Format("{0} dict[{1}][{2}]",assetList[i],ld,obj.name));
                dic[obj.name] = obj;
            }
        }
		// The assets taken stay; the bundle is let go so that it can be read again.
		assetBundle.Unload(false);
		return	dic;
	}

	public	static	void	loadAssets(string ld)
	{
		// A file that fails to read throws before the cache entry is written, so a later call
		// tries again.
		if( _assetDictB.ContainsKey(ld) ) return ;
		_assetDictB[ld] = loadAsbDictObj( ld );
	}

	public	static	UnityEngine.Object[]	getObjects(string ld)
	{
		loadAssets( ld );
		return	new List<UnityEngine.Object>(_assetDictB[ld].Values).ToArray();
	}

	public	static	T	getObject<T>(string ld, string fname) where T : UnityEngine.Object
	{
		loadAssets( ld );
		// A missing fname throws KeyNotFoundException; an asset of another type comes back null
		// through as.
		return	_assetDictB[ld][fname] as T;
	}

	/////////////

	public	static	UnityEngine.Object[]	getObjectsOneShot(string ld)
	{
		return		new List<UnityEngine.Object>(loadAsbDictObj( ld ).Values).ToArray();
	}

	// 一番目のみロード
	public	static	UnityEngine.Object	loadAsbOne(string ld)
	{
		// Returns the first non-null asset in GetAllAssetNames order, unloading the bundle on both
		// exits.
		var asbData = File.ReadAllBytes(loadPath(ld));
		libGame.log("asb data "+ld+","+asbData.Length);
		var assetBundle = AssetBundle.LoadFromMemory(asbData);
        var assetList = assetBundle.GetAllAssetNames();

        for (var i = 0; i < assetList.Length; i++)
        {
            var obj = assetBundle.LoadAsset(assetList[i]);
            if (obj != null )
            {
				libGame.log( string.Format("{0} obj[{1}][{2}]",assetList[i],ld,obj.name));
				assetBundle.Unload(false);
				return	obj;
            }
        }
		assetBundle.Unload(false);
		return null;
	}

}
