/*
 * Binds an Action to a Button as its click handler.
 */
using System;
using UnityEngine.UI;

namespace BrataRen.DataBinding.UnityComponents
{
    public class ButtonListenerBinding : ComponentBinding<Button, Action>
    {
        protected override void OnValueChanged(Action newValue)
        {
            // Clearing the runtime listeners first keeps at most one bound action; a null value
            // leaves none.
            component.onClick.RemoveAllListeners();
            if (newValue != null)
            {
                component.onClick.AddListener(() => { newValue(); });
            }
        }
    }
}
