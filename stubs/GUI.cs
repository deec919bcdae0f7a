// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle) and for UnityEngine.UI's Text, Image and Button:
// GUI.Button is true in the frame in which the host clicks the button with that label; the host presses a Button.
namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;

        public static void BeginGroup(Rect position) { }

        public static void EndGroup() { }

        public static bool Button(Rect position, string text)
        {
            Engine.buttons.Add(text);
            if (Engine.click != text) { return false; }
            Engine.click = null;
            return true;
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle();
    }

    public class GUIStyle
    {
        public int fontSize;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class Image : Behaviour { }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls?.Invoke();
        }
    }
}
