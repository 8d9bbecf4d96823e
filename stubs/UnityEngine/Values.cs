// Stand-in for the Unity engine (no registry serves it).
using System;

namespace UnityEngine;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b, float a);

/// <summary>Math helpers.</summary>
public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

    public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
}

/// <summary>A place in the hierarchy.</summary>
public class Transform : Component
{
    public Transform parent;
    public Vector3 localScale = new(1, 1, 1);
}

/// <summary>A UI element's place.</summary>
public class RectTransform : Transform
{
    public Vector2 anchoredPosition;
    public Vector2 sizeDelta;
}

/// <summary>Fades UI elements.</summary>
public class CanvasGroup : Behaviour
{
    public float alpha = 1;
}
