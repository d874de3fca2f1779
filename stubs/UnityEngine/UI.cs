// Stand-in for the Unity engine: the UI components (Image, Button, Text), UnityEvent, and the
// namespaces that scripts name in `using`. Changes to texts and sprites are noted for the Host.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        Sprite current;

        public float fillAmount;

        public Sprite sprite
        {
            get { return current; }
            set
            {
                if (value == current) return;
                current = value;
                Engine.Change(name, "sprite " + (value == null ? "none" : value.name));
            }
        }
    }

    public class Text : Behaviour
    {
        string current = string.Empty;

        public string text
        {
            get { return current; }
            set
            {
                if (value == current) return;
                current = value;
                Engine.Change(name, "\"" + value + "\"");
            }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;

        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void RemoveListener(UnityAction call) { listeners.Remove(call); }

        /// <summary>Runs the listeners in the order they were added.</summary>
        public void Invoke()
        {
            foreach (UnityAction listener in listeners.ToArray()) listener();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Named in scripts' `using` only; the game has one scene, which the Host builds.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Named in scripts' `using` only; the Host delivers taps.</summary>
    public class EventSystem { }
}
