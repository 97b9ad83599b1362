// Stand-in for the Unity engine's UI: Text and Image, with only the members the game's scripts use.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}
