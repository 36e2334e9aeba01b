/*
 * Shows only the medal object that matches a level's medal. The no-medal marker appears only when
 * the level is complete. Fade tweens every collected image to transparent, and Reset sets them
 * back to full alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MedalPanel : MonoBehaviour 
{
	[SerializeField]
	private GameObject m_gold;
	[SerializeField]
	private GameObject m_silver;
	[SerializeField]
	private GameObject m_bronze;
	[SerializeField]
	private GameObject m_noMedal;

	private Image[] m_medalImages;
	
	protected void Awake()
	{
		// Collected once; the default overload skips children that are inactive at Awake, so their
		// images are neither faded nor reset.
		m_medalImages = GetComponentsInChildren<Image>();
	}

	public void Reset(bool complete, LevelData.Medal medal)
	{
		SetMedalObjectActive(m_gold, medal == LevelData.Medal.Gold);
		SetMedalObjectActive(m_silver, medal == LevelData.Medal.Silver);
		SetMedalObjectActive(m_bronze, medal == LevelData.Medal.Bronze);
		SetMedalObjectActive(m_noMedal, complete && medal == LevelData.Medal.NoMedal);

		foreach (var image in m_medalImages)
		{
			image.SetAlpha(1f);
		}
	}

	public void Fade(float duration)
	{
		foreach (var image in m_medalImages)
		{
			image.DOFade(0f, duration);
		}
	}

	private void SetMedalObjectActive(GameObject obj, bool active)
	{
		// The null check lets a panel leave any of the four medal objects unassigned.
		if (obj != null)
		{
			obj.SetActive(active);
		}
	}
}
