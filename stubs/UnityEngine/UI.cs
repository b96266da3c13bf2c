// Stand-in for Unity's UI: the fields that the game's scripts read and set; a button's onClick is the target the scene wires.
using System;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class InputField : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Color color = Color.white;
	}

	public struct ColorBlock
	{
		public Color disabledColor;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public ColorBlock colors;
		public Action onClick;
	}
}
