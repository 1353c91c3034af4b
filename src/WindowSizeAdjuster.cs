using UnityEngine;


/// <summary>
/// Keeps libGame's display values in step with the screen size.
/// </summary>
public class WindowSizeAdjuster : MonoBehaviour
{
	void Awake()
	{
		gameObject.name = "WindowSizeAdjuster";
		DontDestroyOnLoad(gameObject);
	}

	void Update()
	{
		libGame.updDisplay();
	}
}
