/*
 * Loads prefabs, generic objects and scenes through Unity Addressables, building asset paths from
 * fixed folder prefixes. Prefab loads instantiate the asset, rename it, parent it and reset its
 * local scale and position before passing it to the callback; on failure they only log, and the
 * callback is not called. loadPrefab works through a Completed event, while the _I variants and
 * loadObject are coroutines that wait on the handle. loadScene keeps its handle in a static field
 * that ActiveScene reads later, so ActiveScene needs a finished loadScene first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

public static class libAddressLoad
{
    /// <summary>
    /// Shared by loadScene and ActiveScene; each loadScene call overwrites it, so ActiveScene works
    /// on the most recent scene load.
    /// </summary>
    private static AsyncOperationHandle<SceneInstance> op_handle;
    public static void loadPrefabAsb(string f_name, System.Action<GameObject> cb
	, Transform parent, string name = "prefab_obj" )
    {
        // For example f_name "ui/title" becomes "Assets/AsbData/img/ui/title.prefab".
        loadPrefab( "Assets/AsbData/img/" + f_name + ".prefab" , cb , parent , name );
    }

    /// <summary>
    /// プレハブをロードします
    /// </summary>
    public static void loadPrefab(string f_name, System.Action<GameObject> cb
	, Transform parent, string name = "prefab_obj")
    {
        var handle = Addressables.LoadAssetAsync<GameObject>(f_name);
        handle.Completed += (AsyncOperationHandle<GameObject> handle) => 
        {
            // Addressableの読み込みが成功していた場合
            if (handle.Status == UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationStatus.Succeeded)
            {
                // 生成
                GameObject prefab = Object.Instantiate(handle.Result) as GameObject;
				prefab.name = name;
				prefab.transform.SetParent(parent);
				// Local scale and position are set after parenting so the instance sits at the
				// parent's origin at unit scale, whatever world transform SetParent kept.
				prefab.transform.localScale = new Vector3( 1f , 1f , 1f );
				prefab.transform.localPosition = new Vector3( 0f , 0f , 0f );

				cb.Invoke( prefab );

            }
            else
            {
				Debug.Log( "load error " + f_name );
            }
        };
		
    }

    public static IEnumerator loadPrefabAsb_I(string f_name, System.Action<GameObject> cb
	, Transform parent, string name = "prefab_obj" )
    {
        // Yielding the nested enumerator makes the caller's coroutine wait until loadPrefab_I has
        // finished.
        yield return loadPrefab_I( "Assets/AsbData/img/" + f_name + ".prefab" , cb , parent , name );
    }

    /// <summary>
    /// プレハブをロードします
    /// </summary>
    public static IEnumerator loadPrefab_I(string f_name, System.Action<GameObject> cb
	, Transform parent, string name = "prefab_obj" )
    {
		AsyncOperationHandle<GameObject> handle = Addressables.LoadAssetAsync<GameObject>(f_name);
		yield return handle;
		if( handle.Status == UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationStatus.Succeeded ) {
			// 生成
			GameObject prefab = Object.Instantiate(handle.Result) as GameObject;
			prefab.name = name;
			prefab.transform.SetParent(parent);
			prefab.transform.localScale = new Vector3( 1f , 1f , 1f );
			prefab.transform.localPosition = new Vector3( 0f , 0f , 0f );

			cb.Invoke( prefab );
		}
		else {
            Debug.Log("load error " + f_name);
		}
    }

	public static IEnumerator loadScene( string s_name )
	{
		string f_path = "Assets/Scene/" + s_name + ".unity";
		libGame.log( "load scene " + s_name + " _ " + f_path );

		// Single mode replaces the loaded scenes; activateOnLoad false with priority 100 keeps the
		// scene inactive until ActivateAsync below, and the scene is released when it is unloaded.
		op_handle = Addressables.LoadSceneAsync( f_path, LoadSceneMode.Single , false , 100 , SceneReleaseMode.ReleaseSceneWhenSceneUnloaded );

		yield return op_handle;

		yield return op_handle.Result.ActivateAsync(); //アクティブにするまで完了しない
	}
	public static void ActiveScene()
	{
		// Needs the handle from a completed loadScene so that Result holds the loaded scene.
		var Scene = op_handle.Result.Scene;
		SceneManager.SetActiveScene( Scene );
		libGame.log( "active scene _" + Scene.name );
	}

	public static IEnumerator loadObjectAsb(string f_name, System.Action<UnityEngine.Object> cb)
    {
        // Unlike the prefab helpers, no extension is appended, so f_name has to include it.
        yield return  loadObject( "Assets/AsbData/" + f_name , cb ) ;
    }

	/// <summary>
	/// オブジェクトをロードします
	/// </summary>
	public static IEnumerator loadObject(string f_name, System.Action<UnityEngine.Object> cb)
	{
		AsyncOperationHandle<UnityEngine.Object> handle = Addressables.LoadAssetAsync<UnityEngine.Object>(f_name);
		yield return handle;
		if( handle.Status == UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationStatus.Succeeded ) {
			// Addressableの読み込みが成功していた場合
			cb.Invoke( handle.Result );
		}
		else {
			Debug.Log( "load error " + f_name );
		}
	}
}
