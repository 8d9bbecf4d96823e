/*
 * Binds a Vector2 value to the RectTransform's anchoredPosition, writing each new value straight
 * through.
 */
using UnityEngine;

namespace BrataRen.DataBinding.UnityComponents
{
    public class AnchoredPositionBinding : ComponentBinding<RectTransform, Vector2>
    {
        protected override void OnValueChanged(Vector2 newValue)
        {
            component.anchoredPosition = newValue;
        }
    }
}
