/*
 * Binds a Vector2 to the RectTransform's sizeDelta, assigning each new value directly.
 */
using UnityEngine;

namespace BrataRen.DataBinding.UnityComponents
{
    public class RectTransformSizeBinding : ComponentBinding<RectTransform, Vector2>
    {
        protected override void OnValueChanged(Vector2 newValue)
        {
            component.sizeDelta = newValue;
        }
    }
}
