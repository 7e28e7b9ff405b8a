// Plain stand-in for Unity's UI components: only the values that src/ reads and writes; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Slider : Component
	{
		public float minValue = 0;
		public float maxValue = 1;
		float current;

		/// <summary>
		/// Kept between minValue and maxValue, as a slider keeps it.
		/// </summary>
		public float value
		{
			get { return current; }
			set { current = System.Math.Clamp (value, minValue, maxValue); }
		}
	}

	public class Button : Component
	{
		public bool interactable = true;
	}
}
