// Stands in for the Unity engine: UI part (namespace UnityEngine.UI).
// This is not Unity's code; it was written from the calls made in src/ so that src/ compiles and runs outside Unity.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
        public float fillAmount { get; set; } = 1f;
    }

    public class Button : Component
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        /// <summary>
        /// Unity's onClick also has a setter.
        /// </summary>
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}
