using UnityEngine;
using UnityEngine.SceneManagement;

//Editor拡張
#if UNITY_EDITOR
using UnityEditor;
using UnityEditor.SceneManagement;
#endif

public class libOutputCsv
{
	public static	void	logSave(string fname, string []txt)
	{
		System.IO.File.WriteAllLines(System.IO.Path.Combine(Application.persistentDataPath, fname), txt);
	}

	public	static	void	logSaveAppend(string fname, string txt)
	{
		System.IO.File.AppendAllLines(System.IO.Path.Combine(Application.persistentDataPath, fname), new[] { txt });
	}

}
