/*
 * Binds a Vector2 to the ScrollRectSnapBack, passing each new value to SetContentPosition.
 */
using UnityEngine;

namespace BrataRen.DataBinding.UnityComponents
{
    public class ScrollRectSnapBackPositionBinding : ComponentBinding<ScrollRectSnapBack, Vector2>
    {
        protected override void OnValueChanged(Vector2 newValue)
        {
            component.SetContentPosition(newValue);
        }
    }
}
