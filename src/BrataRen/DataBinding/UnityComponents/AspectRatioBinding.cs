/*
 * Binds a float to the AspectRatioFitter's aspectRatio, assigning each new value directly.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrataRen.DataBinding.UnityComponents
{ 
    public class AspectRatioBinding : ComponentBinding<AspectRatioFitter, float>
    {
        protected override void OnValueChanged(float newValue)
        {
            component.aspectRatio = newValue;
        }
    }
}
