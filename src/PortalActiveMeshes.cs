/*
 * Animates the two portal meshes between hidden and shown. A single progress value from 0 to 1
 * scales both meshes uniformly and lifts them from a fixed lowered offset back to their original
 * height. Update moves that value toward the requested state over CHANGE_TIME seconds, and a
 * reversal mid-way continues from the current progress.
 */
using System.Linq;
using UnityEngine;

public class PortalActiveMeshes
{
	private const float CHANGE_TIME = 0.2f;
	private const float OUT_DISTANCE = -0.15f;
	
	private GameObject m_in;
	private GameObject m_out;
	private STATE m_state = STATE.OFF;
	/// <summary>
	/// At 0 the meshes are fully hidden, with scale 0 and lowered by OUT_DISTANCE; at 1 they are
	/// fully shown. It starts at 0, so the Refresh in the constructor hides both meshes at once.
	/// </summary>
	private float m_amountIn;
	private float m_inDefaultDistance;
	private float m_outDefaultDistance;
	private float m_inDefaultScale;
	private float m_outDefaultScale;

	public PortalActiveMeshes(GameObject inMesh, GameObject outMesh)
	{
		m_in = inMesh;
		m_out = outMesh;

		m_inDefaultDistance = inMesh.transform.localPosition.y;
		m_outDefaultDistance = outMesh.transform.localPosition.y;

		// Only the x scale is stored; SetScale writes it back to all three axes.
		m_inDefaultScale = inMesh.transform.localScale.x;
		m_outDefaultScale = outMesh.transform.localScale.x;
		
		Refresh();
	}

	public void Update(float time, bool on)
	{
		if (on && (m_state == STATE.OFF || m_state == STATE.TURNING_OFF))
			m_state = STATE.TURNING_ON;
		if (!on && (m_state == STATE.ON || m_state == STATE.TURNING_ON))
			m_state = STATE.TURNING_OFF;
		
		if (m_state == STATE.TURNING_ON)
		{
			// Each step is the frame time divided by CHANGE_TIME. At 0.05 s per frame each step is
			// 0.25, so a full transition takes four frames.
			if (MoveIn(time / CHANGE_TIME))
				m_state = STATE.ON;
			
		}
		else if( m_state == STATE.TURNING_OFF)
		{
			if (MoveOut(time / CHANGE_TIME))
				m_state = STATE.OFF;
		}
	}

	private bool MoveIn(float amount)
	{
		m_amountIn = Mathf.Min(1.0f, (m_amountIn + amount));
		Refresh();

		return Mathf.Approximately( m_amountIn, 1.0f);
	}

	private bool MoveOut(float amount)
	{
		m_amountIn = Mathf.Max(0.0f, (m_amountIn - amount));
		Refresh();
		
		return Mathf.Approximately( m_amountIn, 0.0f);
	}
	
	private void Refresh()
	{
		RefreshDistance();
		RefreshScale();
	}

	private void RefreshDistance()
	{
		SetDistance(m_in, m_inDefaultDistance + ((1.0f - m_amountIn) * OUT_DISTANCE));
		SetDistance(m_out, m_outDefaultDistance + ((1.0f - m_amountIn) * OUT_DISTANCE));
	}
	
	private void SetDistance(GameObject obj, float distance)
	{
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, distance, obj.transform.localPosition.z); 
		}
	}

	private void RefreshScale()
	{
		SetScale(m_in, (m_amountIn * m_inDefaultScale));
		SetScale(m_out, (m_amountIn * m_outDefaultScale));
	}
	
	private void SetScale(GameObject obj, float scale)
	{
		if (obj != null)
		{
			obj.transform.localScale = new Vector3(scale, scale, scale); 
		}
	}

	private enum STATE
	{
		ON,
		OFF,
		TURNING_ON,
		TURNING_OFF,
		
		NUM_STATES
	}
}
