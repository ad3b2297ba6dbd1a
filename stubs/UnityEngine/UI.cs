// Stand-in for the Unity engine (not the engine itself): the UI components and events that the
// game's scripts use, as plain state. The host clicks buttons through EngineHost.Click.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        public abstract void RemoveAllListeners();
    }

    public class UnityEvent : UnityEventBase
    {
        private List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public override void RemoveAllListeners()
        {
            calls.Clear();
        }

        // Listeners removed while the event runs still run this time.
        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
                call();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            calls.Add(call);
        }

        public override void RemoveAllListeners()
        {
            calls.Clear();
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray())
                call(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    // HiddenObjectScene names this namespace; none of its members are called.
    public class EventSystem : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = string.Empty;
        public int fontSize = 14;
        public Color color = Color.white;
    }

    public class RectMask2D : Behaviour
    {
    }

    /// <summary>
    /// Lays its active children out side by side from its own origin, each spacing units after the
    /// one before it, every frame.
    /// </summary>
    public class HorizontalLayoutGroup : MonoBehaviour
    {
        public float spacing;

        private void Update()
        {
            float x = 0;
            foreach (Transform child in transform)
            {
                if (!child.gameObject.activeSelf)
                    continue;
                child.localPosition = new Vector3(x, child.localPosition.y);
                x += spacing;
            }
        }
    }

    public class Selectable : Behaviour
    {
        public enum Transition { None, ColorTint }

        public bool interactable = true;
        public Transition transition = Transition.ColorTint;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        public string text = string.Empty;
        public bool isFocused;

        public void ActivateInputField()
        {
            isFocused = true;
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        public float minValue = 0;
        public float maxValue = 1;
        public SliderEvent onValueChanged = new SliderEvent();
        private float _value;

        /// <summary>
        /// Kept between minValue and maxValue; a change calls onValueChanged.
        /// </summary>
        public float value
        {
            get { return _value; }
            set
            {
                float v = value < minValue ? minValue : value > maxValue ? maxValue : value;
                if (v == _value)
                    return;
                _value = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
