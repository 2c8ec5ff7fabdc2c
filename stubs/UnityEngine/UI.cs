// Stand-in for the Unity engine, which cannot run here: the UI, rendering, physics and event
// components that the scripts touch. Nothing is drawn: each keeps only its state, and the UI
// controls fire their events as the engine does.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>
    /// Empty here; Unity's RaycastHit carries the point, normal, distance and collider of a hit.
    /// </summary>
    public struct RaycastHit
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class CanvasGroup : Behaviour
    {
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class SpriteRenderer : Component
    {
        public int sortingOrder;
    }

    public class LineRenderer : Component
    {
        /// <summary>
        /// Holds exactly two points, so an index of 2 or more throws here; Unity's LineRenderer
        /// sizes its points by positionCount.
        /// </summary>
        public readonly Vector3[] positions = new Vector3[2];
        public float width;

        /// <summary>
        /// Only the start width is kept and the end width is ignored, unlike Unity, where SetWidth
        /// sets both.
        /// </summary>
        public void SetWidth(float start, float end)
        {
            width = start;
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            foreach (var c in calls.ToArray()) { c(); }
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            calls.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var c in calls.ToArray()) { c(arg0); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public GameObject selectedObject { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Text : MonoBehaviour
    {
        string m_Text = string.Empty;

        public string text
        {
            get { return m_Text; }
            set
            {
                if (m_Text == value) { return; }
                m_Text = value;
                Engine.activity++;
            }
        }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Button : Selectable
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }

    public class Scrollbar : Selectable
    {
        /// <summary>
        /// A plain field that is never clamped and fires no event, unlike Unity's Scrollbar, which
        /// keeps its value within 0..1 and raises onValueChanged.
        /// </summary>
        public float value;
    }

    // The value stays within 0..maxValue (whole numbers where set), and onValueChanged fires
    // whenever it changes, from code too; a new maximum clamps it again.
    public class Slider : Selectable
    {
        public readonly UnityEvent<float> onValueChanged = new UnityEvent<float>();
        public bool wholeNumbers;
        float m_Max = 1f;
        float m_Value;

        public float maxValue { get { return m_Max; } set { m_Max = value; Set(m_Value); } }
        public float value { get { return m_Value; } set { Set(value); } }

        void Set(float v)
        {
            // The lower bound is fixed at 0 here; Unity's Slider clamps to its own minValue, which
            // this stub lacks.
            v = System.Math.Clamp(v, 0f, m_Max);
            if (wholeNumbers) { v = (float)System.Math.Round(v); }
            if (v == m_Value) { return; }
            m_Value = v;
            onValueChanged.Invoke(v);
        }
    }

    // Turning one toggle on turns the others of its group off; each change fires onValueChanged.
    public class Toggle : Selectable
    {
        public readonly UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        ToggleGroup m_Group;
        bool m_IsOn;

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                if (m_Group != null) { m_Group.toggles.Remove(this); }
                m_Group = value;
                if (value != null && !value.toggles.Contains(this)) { value.toggles.Add(this); }
                if (m_IsOn && value != null) { value.NotifyOn(this); }
            }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) { return; }
                m_IsOn = value;
                if (value && m_Group != null) { m_Group.NotifyOn(this); }
                onValueChanged.Invoke(value);
            }
        }
    }

    public class ToggleGroup : MonoBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();

        internal void NotifyOn(Toggle on)
        {
            foreach (var t in toggles.ToArray())
            {
                if (t != on) { t.isOn = false; }
            }
        }

        public bool AnyTogglesOn()
        {
            return toggles.Any(t => t.isOn);
        }

        public IEnumerable<Toggle> ActiveToggles()
        {
            return toggles.Where(t => t.isOn);
        }

        public void SetAllTogglesOff()
        {
            foreach (var t in toggles.ToArray()) { t.isOn = false; }
        }
    }
}
