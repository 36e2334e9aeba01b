/*
 * Sets an Image's override sprite on each level initialisation when the current level is in the
 * black section, and clears it otherwise; a null override sprite makes the Image fall back to its
 * own sprite.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class BlackSectionImageOverride : MonoBehaviour 
{
  [SerializeField] private Sprite m_overrideSprite;

  protected void Awake()
  {
    Level.OnLevelInit += HandleLevelInit;
  }

  protected void OnDestroy()
  {
    Level.OnLevelInit -= HandleLevelInit;
  }

  void HandleLevelInit( Level level )
  {
    RefreshImage();
  }

  private void RefreshImage()
  {
    bool isBlackLevel = (GameController.Instance.GameData.SectionFromLevel(GameController.Instance.CurrentLevelData) == GameData.SECTION.BLACK );

    gameObject.GetComponent<Image>().overrideSprite = isBlackLevel ? m_overrideSprite : null;
  }
}
