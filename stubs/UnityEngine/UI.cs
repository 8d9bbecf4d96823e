// Stand-in for the Unity engine (no registry serves it).
using System;
using System.Collections.Generic;

namespace UnityEngine.UI;

/// <summary>A clickable UI button.</summary>
public class Button : Behaviour
{
    public readonly ButtonClickedEvent onClick = new();

    /// <summary>The listeners of a click.</summary>
    public class ButtonClickedEvent
    {
        readonly List<Action> _listeners = [];

        public void AddListener(Action call) => _listeners.Add(call);

        public void RemoveAllListeners() => _listeners.Clear();

        public void Invoke() => _listeners.ForEach(listener => listener());
    }
}

/// <summary>Colours a UI image.</summary>
public class Image : Component
{
    public Color color;
}

/// <summary>A UI label.</summary>
public class Text : Component
{
    public Color color;
    public string text;
}

/// <summary>Keeps an aspect ratio.</summary>
public class AspectRatioFitter : Component
{
    public float aspectRatio = 1;
}

/// <summary>A layout; it only holds its switch here.</summary>
public class LayoutGroup : Behaviour
{
}
