// Stand-in for Unity's UI components (UnityEngine.UI: Text, Image, Button, CanvasScaler): fields only.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Sprite overrideSprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	/// <summary>image is the Image on the same object.</summary>
	public class Button : Behaviour
	{
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class CanvasScaler : Behaviour { }
}
