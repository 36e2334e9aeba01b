using UnityEngine;

/// <summary>
/// The tall level select background that scrolls behind the area pages. Refresh fits it to the
/// width of its parent, keeping its aspect ratio, so its height tells how far it can scroll.
/// </summary>
public class BackgroundImage : MonoBehaviour
{
	public void Refresh()
	{
		RectTransform rectTransform = GetComponent<RectTransform>();
		RectTransform parent = (RectTransform)rectTransform.parent;

		float heightPerWidth = rectTransform.sizeDelta.y / rectTransform.sizeDelta.x;
		float width = parent.rect.width;
		rectTransform.sizeDelta = new Vector2(width, width * heightPerWidth);
	}
}
