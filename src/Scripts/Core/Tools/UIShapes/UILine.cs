using UnityEngine;
using UnityEngine.UI;

namespace Scripts.Core.Tools.UIShapes
{
	/// <summary>
	/// A UI graphic drawing a line through Positions (points in this element's local space), Width
	/// units thick, in the graphic's colour.
	/// </summary>
	public class UILine : MaskableGraphic
	{
		[SerializeField]
		private Vector2[] m_positions = new Vector2[0];

		[SerializeField]
		private float m_width = 4f;

		/// <summary>
		/// The points of the line. Changing a point takes effect when the mesh is next rebuilt.
		/// </summary>
		public Vector2[] Positions
		{
			get { return m_positions; }
		}

		public float Width
		{
			get { return m_width; }
			set
			{
				m_width = value;
				SetVerticesDirty();
			}
		}

		/// <summary>
		/// One quad per segment, widened by half the width on each side of the segment.
		/// </summary>
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();

			for (int i = 0; i + 1 < m_positions.Length; i++)
			{
				Vector2 start = m_positions[i];
				Vector2 end = m_positions[i + 1];
				Vector2 direction = (end - start).normalized;
				Vector2 side = new Vector2(-direction.y, direction.x) * (m_width / 2f);

				int first = vh.currentVertCount;
				vh.AddVert(start - side, color, new Vector2(0f, 0f));
				vh.AddVert(start + side, color, new Vector2(0f, 1f));
				vh.AddVert(end + side, color, new Vector2(1f, 1f));
				vh.AddVert(end - side, color, new Vector2(1f, 0f));
				vh.AddTriangle(first, first + 1, first + 2);
				vh.AddTriangle(first + 2, first + 3, first);
			}
		}
	}
}
