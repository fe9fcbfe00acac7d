// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): text,
// images, sliders, toggles and buttons with their events; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke()
		{
			foreach (var l in listeners.ToArray())
				try { l(); } catch (System.Exception e) { Debug.LogException(e); }
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0)
		{
			foreach (var l in listeners.ToArray())
				try { l(arg0); } catch (System.Exception e) { Debug.LogException(e); }
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class Slider : Selectable
	{
		float current;
		public float maxValue = 1;
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();

		public float value
		{
			get { return current; }
			set
			{
				// The lower bound is fixed at 0, with no minValue or whole-number rounding as
				// Unity's Slider has.
				float v = value < 0 ? 0 : value > maxValue ? maxValue : value;
				if (v == current) return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}
	}

	public class Toggle : Selectable
	{
		bool on;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				onValueChanged.Invoke(value);
			}
		}
	}
}
