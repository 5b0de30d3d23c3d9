// Stand-in for Unity's UI module (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// the members the game's scripts call, holding their values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Text : UIBehaviour
    {
        public string text;
    }

    public class Image : UIBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Slider : UIBehaviour
    {
        public float value;
    }

    public class InputField : UIBehaviour
    {
        string content = "";

        /// <summary>Fired when the text changes.</summary>
        public UnityEvent<string> onValueChange = new UnityEvent<string>();
        /// <summary>Fired by whoever ends an edit, with the text.</summary>
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        public string text
        {
            get { return content; }
            set
            {
                if (content == value) return;
                content = value;
                onValueChange.Invoke(value);
            }
        }
    }
}
