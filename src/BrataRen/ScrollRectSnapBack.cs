/*
 * Places the content at once by setting its anchored position; content must be assigned first.
 */
using UnityEngine;

namespace BrataRen;

/// <summary>A scroll view.</summary>
public class ScrollRectSnapBack : MonoBehaviour
{
    public RectTransform content;

    public void SetContentPosition(Vector2 position) => content.anchoredPosition = position;
}
