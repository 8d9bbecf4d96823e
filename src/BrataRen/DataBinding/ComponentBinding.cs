/*
 * Pushes a getter's value into the subclass's OnValueChanged once when bound, then again on every
 * UiUtils.ContextUpdated, until the object is destroyed.
 */
using System;
using BrataRen.Farmest;
using UnityEngine;

namespace BrataRen.DataBinding;

/// <summary>Sets a component of its object from a bound value.</summary>
public abstract class ComponentBinding<TComponent, TValue> : MonoBehaviour where TComponent : Component
{
    protected TComponent component;
    Func<TValue> _getter;

    void Awake() => component = GetComponent<TComponent>();

    public void Bind(Func<TValue> getter)
    {
        _getter = getter;
        // Removing first means a second Bind call replaces the getter without subscribing Apply
        // twice.
        UiUtils.ContextUpdated -= Apply;
        UiUtils.ContextUpdated += Apply;
        Apply();
    }

    void Apply() => OnValueChanged(_getter());

    void OnDestroy() => UiUtils.ContextUpdated -= Apply;

    protected abstract void OnValueChanged(TValue newValue);
}
