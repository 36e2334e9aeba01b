using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Helpers for UI elements and GameObjects.
/// </summary>
public static class UIExtensions
{
	private const string CLONE_SUFFIX = "(Clone)";

	/// <summary>
	/// Sets the alpha of the graphic's colour, keeping its other channels.
	/// </summary>
	public static void SetAlpha(this Graphic graphic, float alpha)
	{
		Color color = graphic.color;
		color.a = alpha;
		graphic.color = color;
	}

	/// <summary>
	/// The centre of the element in the canvas's own units, measured from the centre of the canvas
	/// the scaler sits on. The difference of two absolute positions can be added to an
	/// anchoredPosition to move one element onto the other.
	/// </summary>
	public static Vector2 AbsolutePosition(this RectTransform rectTransform, CanvasScaler canvasScaler)
	{
		RectTransform canvasTransform = canvasScaler.GetComponent<RectTransform>();
		Vector3 worldCentre = rectTransform.TransformPoint(rectTransform.rect.center);
		return canvasTransform.InverseTransformPoint(worldCentre);
	}

	/// <summary>
	/// The element's rectangle in screen pixels, from its bottom left corner. A screen space canvas
	/// lays its world space out in screen pixels, so the world corners are pixel positions.
	/// </summary>
	public static Rect CalculateScreenPixelRect(RectTransform rectTransform, CanvasScaler canvasScaler)
	{
		Vector3[] corners = new Vector3[4];
		rectTransform.GetWorldCorners(corners);
		return new Rect(corners[0].x, corners[0].y, corners[2].x - corners[0].x, corners[2].y - corners[0].y);
	}

	/// <summary>
	/// Finds a child GameObject by name: direct children first, then, when recursive, deeper
	/// descendants (breadth first). Returns null when there is none.
	/// </summary>
	public static GameObject FindChild(this GameObject gameObject, string name, bool recursive = true)
	{
		foreach (Transform child in gameObject.transform)
		{
			if (child.name == name)
			{
				return child.gameObject;
			}
		}

		if (recursive)
		{
			foreach (Transform child in gameObject.transform)
			{
				GameObject found = child.gameObject.FindChild(name, true);
				if (found != null)
				{
					return found;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Makes the object a child of parent, keeping its local position, rotation and scale.
	/// </summary>
	public static void ParentTo(this GameObject gameObject, GameObject parent)
	{
		gameObject.transform.SetParent(parent.transform, false);
	}

	/// <summary>
	/// Destroys the object's component of type T, if it has one.
	/// </summary>
	public static void RemoveComponent<T>(this GameObject gameObject) where T : Component
	{
		T component = gameObject.GetComponent<T>();
		if (component != null)
		{
			Object.Destroy(component);
		}
	}

	/// <summary>
	/// The object's name without the "(Clone)" suffixes that Instantiate adds.
	/// </summary>
	public static string PreClonedName(this GameObject gameObject)
	{
		string name = gameObject.name;
		while (name.EndsWith(CLONE_SUFFIX))
		{
			name = name.Substring(0, name.Length - CLONE_SUFFIX.Length).TrimEnd();
		}
		return name;
	}

	/// <summary>
	/// Sizes and centres the box collider on the mesh's bounds, so that it contains the mesh.
	/// </summary>
	public static void ConfigureBoxColliderToContain(this Mesh mesh, BoxCollider boxCollider)
	{
		boxCollider.center = mesh.bounds.center;
		boxCollider.size = mesh.bounds.size;
	}
}
