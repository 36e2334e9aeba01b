/*
 * Places the level select's main, top, bottom and gold lines, clones one gold line per extra page,
 * and fades or restores the alpha of all of them together. In play, Init runs from the screen's
 * area setup. In the editor it runs on every Update with a single page, so the scene shows the
 * line layout outside play.
 */
using Scripts.Core.Tools.UIShapes;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LevelSelectLines : MonoBehaviour
{
    [SerializeField]
    private CanvasScaler m_canvasScaler;

    [SerializeField]
    private UILine m_topLine;
    [SerializeField]
    private UILine m_bottomLine;

    [SerializeField]
    private UILine m_goldLine;

    [SerializeField]
    private RectTransform m_mainLinePos;
    [SerializeField]
    private RectTransform m_goldLinePos;

    private UILine m_mainLine;
    /// <summary>
    /// Index i holds the gold line for page i; the first entry is the scene's own gold line.
    /// </summary>
    private List<UILine> m_goldLines = new List<UILine>();

    public List<UILine> GoldLines
    {
        get
        {
            return m_goldLines;
        }
    }

    public void Init(int numPages, float pageSize)
    {
        RectTransform myTransform = GetComponent<RectTransform>();
        m_mainLine = GetComponent<UILine>();

        PositionToMatch(myTransform, m_mainLinePos, -m_mainLine.Width / 2, 0);
        PositionToMatch(m_goldLine.rectTransform, m_goldLinePos, 0, -m_goldLine.Width / 2);

        m_goldLines.Add(m_goldLine);

        float yPos = 0;

        for (int i = 1; i < numPages; i++)
        {
            // yPos grows by one page per clone. With 3 pages of 1920, clones GoldLineArea2 and
            // GoldLineArea3 sit 1920 and 3840 above the original.
            yPos += pageSize;

            UILine goldLine = Instantiate<UILine>(m_goldLine);
            goldLine.rectTransform.SetParent(m_goldLine.rectTransform.parent);
            goldLine.name = "GoldLineArea" + (i + 1);

            goldLine.rectTransform.anchoredPosition = new Vector2(m_goldLine.rectTransform.anchoredPosition.x,
                                                                 m_goldLine.rectTransform.anchoredPosition.y + yPos);

            m_goldLines.Add(goldLine);
        }

        // The main line's first point and the top line are raised by the full height of the extra
        // pages, which is 3840 in that example.
        m_mainLine.Positions[0] = new Vector2(m_mainLine.Positions[0].x, m_mainLine.Positions[0].y + yPos);

        m_topLine.rectTransform.anchoredPosition = new Vector2(m_topLine.rectTransform.anchoredPosition.x, m_topLine.rectTransform.anchoredPosition.y + yPos);
    }

    public void Reset()
    {
        SetAlpha(1);
    }

    public void Fade(float duration)
    {
        // Tweens from the main line's current alpha to 0 and applies each value to every line.
        DG.Tweening.DOTween.To(() => { return m_mainLine.color.a; },
                           (alpha) => { SetAlpha(alpha); },
                           0,
                           duration);
    }

    private void SetAlpha(float alpha)
    {
        m_mainLine.SetAlpha(alpha);
        m_topLine.SetAlpha(alpha);
        m_bottomLine.SetAlpha(alpha);

        foreach (UILine line in m_goldLines)
        {
            line.SetAlpha(alpha);
        }
    }

    protected void Update()
    {
        if (!Application.isPlaying)
        {
            Init(1, m_canvasScaler.referenceResolution.y);
        }
    }

    private void PositionToMatch(RectTransform toPosition, RectTransform source, float offsetX = 0, float offsetY = 0)
    {
        Vector2 ourAbsPos = toPosition.AbsolutePosition(m_canvasScaler);
        Vector2 sourceAbsPos = source.AbsolutePosition(m_canvasScaler);

        // Shifts by the difference in absolute positions so the transform lands on the source,
        // then adds the offset.
        Vector3 delta = sourceAbsPos - ourAbsPos;

        toPosition.anchoredPosition = new Vector2(toPosition.anchoredPosition.x + delta.x + offsetX, toPosition.anchoredPosition.y + delta.y + offsetY);
    }
}
