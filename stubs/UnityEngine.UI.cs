// A stand-in for Unity's UI package (UnityEngine.UI) and its sprite atlases (UnityEngine.U2D).
// Unity is an engine that is not available here and nothing is drawn, so these components only
// keep what is set on them (sprite, color, fill, text).
using UnityEngine;

namespace UnityEngine.UI
{
	/// <summary>Adding a Graphic gives its object a RectTransform, as in Unity.</summary>
	public abstract class Graphic : MonoBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		/// <summary>Sprites have no pixel size here, so the size is left as it is.</summary>
		public virtual void SetNativeSize() { }
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1f;
	}

	public class Text : Graphic
	{
		public Text() { color = new Color(0.196f, 0.196f, 0.196f, 1f); }
		public string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; } = 14;
		public TextAnchor alignment { get; set; }
	}
}

namespace UnityEngine.U2D
{
	/// <summary>GetSprite(n) gives a blank Sprite named n (the same one for the same name).</summary>
	public class SpriteAtlas : Object
	{
		readonly System.Collections.Generic.Dictionary<string, Sprite> sprites = new System.Collections.Generic.Dictionary<string, Sprite>();
		public Sprite GetSprite(string name)
		{
			if (!sprites.TryGetValue(name, out var s) || s == null) sprites[name] = s = new Sprite { name = name };
			return s;
		}
	}
}
