/*
 * Builds the persistent managers once before the first scene loads, then fits the display and sets
 * the frame rate.
 */
using UnityEngine;


public class libInit
{
    // ゲーム起動時の最初に｜シーン遷移しても１回のみ実行される静的メソッドを定義
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    private static void LoadManagerScene()
    {
		WindowSizeAdjuster wsa = new GameObject().AddComponent<WindowSizeAdjuster>();

		libGame.log("InitOnLoad2");

		var Sav = new GameObject().AddComponent<libMngSave>();

		gmDat.f_init();

		var Sou = new GameObject().AddComponent<libSound>();
		var Con = new GameObject().AddComponent<libCon>().gameObject.AddComponent<InControl.InControlManager>();
		libSteam.init(new GameObject().AddComponent<canvasField>().gameObject);
		libLang.init();

		libGame.updDisplay();

		// vSync must be off for Application.targetFrameRate to take effect.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = libGame.gfps;
	}
}
