/*
 * Lays out one area page of level buttons by copying a source page's placement with a vertical
 * offset. It then binds each button to its level and forwards Show and ShowGold to every button.
 */
using DG.Tweening;
using Scripts.Core.Tools.UIShapes;
using UnityEngine;

public class LevelAreaUI : MonoBehaviour
{
    // THIS ASSUMES THAT THERE IS SIX LEVELS PER AREA
    [SerializeField]
    private AreaLevelButton[] m_levelButtons = new AreaLevelButton[LevelAreaData.NUM_LEVELS_PER_AREA];

    public AreaLevelButton[] LevelButtons
    {
        get
        {
            return m_levelButtons;
        }
    }

    public void Init(LevelAreaData areaData, UILine goldLine, RectTransform sourceTransform, float yOffset)
    {
        RectTransform transform = GetComponent<RectTransform>();
        // The page becomes a sibling of the source and takes its x, size and scale; only y is
        // shifted, by yOffset.
        transform.SetParent(sourceTransform.parent);
        transform.anchoredPosition = new Vector2(sourceTransform.anchoredPosition.x, sourceTransform.anchoredPosition.y + yOffset);
        transform.sizeDelta = new Vector2(sourceTransform.sizeDelta.x, sourceTransform.sizeDelta.y);
        transform.localScale = sourceTransform.localScale;

        for (int i = 0; i < LevelAreaData.NUM_LEVELS_PER_AREA; i++)
        {
            // Needs at least NUM_LEVELS_PER_AREA buttons here and as many levels in the area, or
            // the indexing fails.
            m_levelButtons[i].Init(areaData.Levels[i], goldLine, i);
        }
    }

    public void Show(bool visible)
    {
        foreach (AreaLevelButton levelButton in m_levelButtons)
        {
            levelButton.Show(visible);
        }
    }

    public void ShowGold()
    {
        foreach (AreaLevelButton levelButton in m_levelButtons)
        {
            levelButton.ShowGold();
        }
    }
}
