/*
 * Binds a Color to the Text component's color, assigning each new value directly.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrataRen.DataBinding.UnityComponents
{
    public class TextColorBinding : ComponentBinding<Text, Color>
    {
        protected override void OnValueChanged(Color value)
        {
            component.color = value;
        }
    }
}
