using UnityEngine;
using UnityEngine.SceneManagement;

//Editor拡張
#if UNITY_EDITOR
using UnityEditor;
using UnityEditor.SceneManagement;
#endif

public static class libSceneAct
{
	public static	string getSceneName(string s_name)
	{
		libGame.log("scene load!!!! " + s_name );

		return	s_name;
	}

	public static	void LoadScene(string s_name)
	{
		libGame.log("scene load!!!! " + s_name );

		SceneManager.LoadScene(s_name);
	}

}
