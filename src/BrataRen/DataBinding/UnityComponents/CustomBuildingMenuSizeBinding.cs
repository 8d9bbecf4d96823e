/*
 * Binds a float to the RectTransform's height: the popup group is hidden, the height is applied
 * one frame later, any parent layout group is toggled so it lays out again, and the popup is
 * shown.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Action = System.Action;

namespace BrataRen.DataBinding.UnityComponents
{
    public class CustomBuildingMenuSizeBinding:ComponentBinding<RectTransform,float> 
    {
        public CanvasGroup popupGroup;
    
        [Tooltip("if value is less than zero, then takes the size of content")]
        public RectTransform content;
        protected override void OnValueChanged(float newValue)
        {
            popupGroup.alpha = 0;
            StartCoroutine(PerformAfterFrame(1, () =>
            {
                if (newValue > 0)
                {
                    component.sizeDelta = new Vector2(component.sizeDelta.x, newValue);
                }
                else
                {
                    // Zero or negative values use the content height plus 150, clamped to 0..1000,
                    // so a content height of 900 gives 1000; the width is kept.
                    component.sizeDelta = new Vector2(component.sizeDelta.x,
                        Mathf.Clamp(content.sizeDelta.y + 150, 0, 1000));
                }

                if (GetComponentInParent<LayoutGroup>() != null)
                {
                    // Disabling and then enabling the parent layout group makes it lay out again
                    // with the new size.
                    GetComponentInParent<LayoutGroup>().enabled = false;
                    GetComponentInParent<LayoutGroup>().enabled = true;
                }

                popupGroup.alpha = 1;
            }));
        }

        /// <summary>
        /// Waits count frames, one per yield, and then runs work; a count of 0 runs it at once.
        /// </summary>
        private IEnumerator PerformAfterFrame(int count, Action work)
        {
            for (int i = 0; i < count; i++)
            {
                yield return null;
            }
            work();
        }
    }
}
