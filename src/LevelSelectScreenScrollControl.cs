/*
 * Limits the touch tracking area, in pixels, to the whole screen except a strip of
 * m_rightControlsAllowance width on the right, computed once in Awake.
 */
using UnityEngine;
using InControl;

public class LevelSelectScreenScrollControl : MonoBehaviour
{
	[SerializeField]
	private TouchTrackControl m_trackControl;
	[SerializeField]
	private float m_rightControlsAllowance;

	protected void Awake()
	{
		m_trackControl.AreaUnitType = TouchUnitType.Pixels;
		m_trackControl.ActiveArea = new Rect(0, 0, Screen.width - m_rightControlsAllowance, Screen.height);
	}
}
