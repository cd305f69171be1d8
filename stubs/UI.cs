// Stand-in for the Unity engine: the UI components that src/ uses, and the selection they share.

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;

		public void Select() { EventSystems.EventSystem.current.currentSelectedGameObject = gameObject; }
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class RawImage : Behaviour
	{
	}

	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Slider : Behaviour
	{
		public float minValue;
		public float maxValue = 1;
		float current;

		public float value { get { return current; } set { current = Mathf.Clamp(value, minValue, maxValue); } }
		public float normalizedValue { get { return maxValue == minValue ? 0 : (current - minValue) / (maxValue - minValue); } }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current { get; } = new EventSystem();
		public GameObject currentSelectedGameObject;
	}
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	/// <summary>The Standard Assets player controller; src/ only turns it on and off.</summary>
	public class FirstPersonController : UnityEngine.MonoBehaviour
	{
	}
}
