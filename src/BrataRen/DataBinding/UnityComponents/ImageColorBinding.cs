/*
 * Binds a Color to the Image's color, assigning each new value directly.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrataRen.DataBinding.UnityComponents
{
    public class ImageColorBinding : ComponentBinding<Image, Color>
    {
        protected override void OnValueChanged(Color newValue)
        {
            component.color = newValue;
        }
    }
}
