// Stand-in for the engine's UI layer (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// buttons with their click event, images and texts. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke()
        {
            foreach (var call in calls.ToArray()) call();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        /// <summary>A click as the UI delivers it: only an enabled button on an active object fires.</summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (this && enabled && gameObject.activeInHierarchy) onClick.Invoke();
        }
    }

    public class Image : Behaviour
    {
    }

    public class Text : Behaviour
    {
        public string text;
    }
}
