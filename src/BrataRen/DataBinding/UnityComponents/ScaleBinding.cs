/*
 * Binds a Vector3 to the Transform's localScale, assigning each new value directly.
 */
using UnityEngine;

namespace BrataRen.DataBinding.UnityComponents
{
    public class ScaleBinding : ComponentBinding<Transform, Vector3> 
    {
        protected override void OnValueChanged(Vector3 newValue)
        {
            component.localScale = newValue;
        }
    }
}
