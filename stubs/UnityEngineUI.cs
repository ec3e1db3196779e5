/*
 * Stand-in for Unity's UI module (UnityEngine.UI, UnityEngine.Events): Text, Image, Button and Slider as
 * plain state. Button.Click is the stand-in's way for the host to click: it does nothing while the
 * button is hidden or not interactable.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction listener in listeners.ToArray())
                listener();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();

        /// <summary>A player's click: runs the listeners only on a shown, interactable button.</summary>
        public bool Click()
        {
            if (!interactable || !enabled || !gameObject.activeInHierarchy)
                return false;
            onClick.Invoke();
            return true;
        }
    }

    public class Slider : Behaviour
    {
        float min, max = 1, current;

        public float minValue { get => min; set { min = value; this.value = current; } }
        public float maxValue { get => max; set { max = value; this.value = current; } }
        public float value { get => current; set => current = Math.Clamp(value, min, Math.Max(min, max)); }
    }
}
