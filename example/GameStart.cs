// The start: Unity's part for the game's scripts, and no more. It calls every
// [RuntimeInitializeOnLoadMethod] of the game, adds each scene's manager when that scene loads (the
// scene files would hold them), loads the logo scene and runs frames, fed by standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class GameStart
{
	static readonly Dictionary<string, Action> scene_manager = new Dictionary<string, Action> {
		{ ListSceneName.swLogoScene,  () => new GameObject("Manager").AddComponent<ManagerLogo>() },
		{ ListSceneName.swTitleScene, () => new GameObject("Manager").AddComponent<ManagerTitle>() },
		{ ListSceneName.swMenuScene,  () => new GameObject("Manager").AddComponent<ManagerMenu>() },
		{ ListSceneName.swGameScene,  () => new GameObject("Manager").AddComponent<ManagerGame>() },
	};

	static InputDevice pad;

	public static void Boot()
	{
		foreach (MethodInfo m in typeof(libInit).Assembly.GetTypes()
			.SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))))
		{
			m.Invoke(null, null);
		}
		// The scene's nodes hold one child per language; the one libLang picked is there.
		Host.Variants.Add(libLang.name());
		SceneManager.sceneLoaded += (scene, mode) => scene_manager[scene.name]();
		SceneManager.LoadScene(ListSceneName.swLogoScene);
	}

	/// <summary>
	/// One line of input: key names pressed together for one frame, "wait N", "click X Y",
	/// "wheel N" or "pad CONTROL".
	/// </summary>
	public static void Input(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) { return; }
		switch (w[0])
		{
			case "wait":
				Host.Step(int.Parse(w[1]));
				return;
			case "click":
				Host.Click(float.Parse(w[1]), float.Parse(w[2]));
				break;
			case "wheel":
				Host.Wheel(float.Parse(w[1]));
				break;
			case "pad":
				padPush(Enum.Parse<InputControlType>(w[1], true));
				return;
			default:
				Host.PressKeys(w.Select(k => Enum.Parse<KeyCode>(k, true)).ToArray());
				break;
		}
		Host.Step();
	}

	static void padPush(InputControlType control)
	{
		if (pad == null)
		{
			pad = new InputDevice("pad");
			InputManager.AttachDevice(pad);
		}
		pad.SetControl(control, 1f);
		Host.Step();
		pad.SetControl(control, 0f);
		Host.Step();
	}

	static void Main()
	{
		Boot();
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			Input(line);
		}
	}
}
