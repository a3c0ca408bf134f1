// Stand-in for the Unity engine: the UI components and button events the scripts use. They hold
// their state; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
				call();
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public sealed class Image : Graphic
	{
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public sealed class RawImage : Graphic
	{
	}

	public sealed class Text : Graphic
	{
		public string text = "";
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public sealed class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}
}
