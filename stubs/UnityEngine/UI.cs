// Plain stand-in for the Unity engine, so the game's scripts run outside it: the UI widgets the
// scripts and the console host use, holding their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value = "";

        /// <summary>
        /// null reads back as empty, as on the engine.
        /// </summary>
        public string text
        {
            get => value;
            set => this.value = value ?? "";
        }

        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        float current;

        /// <summary>
        /// Kept between 0 and 1.
        /// </summary>
        public float value
        {
            get => current;
            set => current = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public bool interactable = true;

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
