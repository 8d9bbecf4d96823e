// Stand-in for the Unity engine (no registry serves it).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>Base of every engine object.</summary>
public class Object
{
    public string name;

    public static void Destroy(Object obj)
    {
        // Only a GameObject is destroyed, and immediately, with OnDestroy called on each of its
        // components; Unity defers destruction to the end of the frame and also destroys a
        // component passed in, which is ignored here.
        if (obj is GameObject gameObject && GameObject.all.Remove(gameObject))
            gameObject.components.ForEach(component => EngineLoop.Call(component, "OnDestroy"));
    }
}

/// <summary>A scene object.</summary>
public class GameObject : Object
{
    internal static readonly List<GameObject> all = [];
    internal readonly List<Component> components = [];

    public Transform transform { get; private set; }

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
        AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        if (component is Transform newTransform)
        {
            components.Remove(transform);
            transform = newTransform;
        }
        components.Add(component);
        EngineLoop.Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

/// <summary>A part of a game object.</summary>
public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>() => GetComponent<T>() is T component ? component : transform.parent == null ? default : transform.parent.GetComponentInParent<T>();
}

/// <summary>A switchable component.</summary>
public class Behaviour : Component
{
    public bool enabled { get; set; } = true;
}

/// <summary>A script.</summary>
public class MonoBehaviour : Behaviour
{
    internal bool started;
    readonly List<IEnumerator> _coroutines = [];

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            _coroutines.Add(routine);
    }

    internal void StepCoroutines() => _coroutines.RemoveAll(routine => !routine.MoveNext());
}
