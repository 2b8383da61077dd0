// Stand-in for Unity's UI (UnityEngine.UI: Graphic, Text, Image, Button, Toggle, InputField, Slider, Scrollbar,
// GridLayoutGroup, Outline, CanvasScaler) and the UnityEngine types beside it (Canvas, RectOffset, FontStyle).
// Nothing is drawn: each keeps its values (a button, its click listeners).
using UnityEngine.Events;

namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class Canvas : Behaviour { }

    public class RectOffset
    {
        public int left;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public FontStyle fontStyle = FontStyle.Normal;

        // No font here: a glyph is taken as fontSize wide (a full-width one) or half of it, and a line as fontSize high
        public float preferredWidth
        {
            get
            {
                float widest = 0f;
                foreach (string line in (text ?? "").Split('\n'))
                {
                    float w = 0f;
                    foreach (char ch in line) w += ch > 0x2E80 ? fontSize : fontSize * 0.5f;
                    widest = Mathf.Max(widest, w);
                }
                return widest;
            }
        }
        public float preferredHeight { get { return (text ?? "").Split('\n').Length * fontSize; } }
    }

    public class Image : Graphic
    {
        float m_fillAmount = 1f;
        public Sprite sprite;
        public float fillAmount { get { return m_fillAmount; } set { m_fillAmount = Mathf.Clamp01(value); } }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public bool IsInteractable() { return interactable && enabled; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public bool isOn = true;
        // called with the new state when the player switches it
        public UnityEvent onValueChanged = new UnityEvent();
    }

    public class InputField : Selectable
    {
        string m_text = "";
        public int characterLimit;
        public TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default;
        public bool isFocused { get; private set; }
        // called with the text when the player ends editing
        public UnityEvent onEndEdit = new UnityEvent();
        // called with the new text when the text changes (the player's typing, or a script's setting it), as Unity's does
        public UnityEvent onValueChanged = new UnityEvent();

        public string text
        {
            get { return m_text; }
            set
            {
                string text = value ?? "";
                if (characterLimit > 0 && text.Length > characterLimit) text = text.Substring(0, characterLimit);
                if (text == m_text) return;
                m_text = text;
                onValueChanged.Invoke(this, m_text);
            }
        }
        public void ActivateInputField() { isFocused = true; }
    }

    public class Slider : Selectable
    {
        float m_value;
        public float minValue = 0f, maxValue = 1f;
        public float value { get { return m_value; } set { m_value = Mathf.Clamp(value, minValue, maxValue); } }
    }

    public class Scrollbar : Selectable
    {
        float m_value;
        public float value { get { return m_value; } set { m_value = Mathf.Clamp01(value); } }
    }

    public class LayoutGroup : Behaviour
    {
        public RectOffset padding = new RectOffset();
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize = new Vector2(100f, 100f);
        public Vector2 spacing = Vector2.zero;
    }

    public class Shadow : Behaviour
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
    }

    public class Outline : Shadow { }

    public class CanvasScaler : Behaviour
    {
        public Vector2 referenceResolution = new Vector2(800f, 600f);
    }
}
