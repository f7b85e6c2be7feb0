/*
 * Stand-in for Unity's UI (UnityEngine.UI: Text, Image, Button, ScrollRect): they keep what the game
 * sets; nothing is drawn.
 */
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize = 14;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01 (value); } }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class ScrollRect : Behaviour
	{
		public Vector2 velocity;
	}
}
