/*
 * Each frame, shows loading progress by lighting the first LoadPhase indicators and dimming the
 * rest, then deactivates the whole canvas once loading finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Loading : MonoBehaviour
{
	private const float DEACTIVATED_ALPHA = 0.2f;
	private const float ACTIVATED_ALPHA = 0.8f;

	[SerializeField]
	private Image[] m_loadingIndicators;
	[SerializeField]
	private Canvas m_countainingCanvas;
	
	protected void Update()
	{
		if (GameController.Instance.Loaded)
		{
			m_countainingCanvas.gameObject.SetActive(false);
		}
		else
		{
			int loadPhase = GameController.Instance.LoadPhase;

			for (int i = 0; i < m_loadingIndicators.Length; ++i)
			{
				// For example phase 2 with four indicators lights the first two at 0.8 and dims
				// the last two to 0.2.
				m_loadingIndicators[i].SetAlpha(loadPhase > i ? ACTIVATED_ALPHA : DEACTIVATED_ALPHA);
			}
		}
	}
}
