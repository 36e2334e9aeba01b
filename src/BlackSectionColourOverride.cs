/*
 * Switches a UI graphic's colour whenever a level initialises, using the serialized override
 * colour only when the current level belongs to the black section and otherwise restoring the
 * colour the graphic had at Awake.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent( typeof( MaskableGraphic ) )]
public class BlackSectionColourOverride : MonoBehaviour
{
  [SerializeField] private Color m_overrideColour     = Color.white;
  private                  Color m_defaultColour      = Color.black;


  protected void Awake()
  {
    // Captured before subscribing, so a non-black level that follows a black one gets its authored
    // colour back rather than the override.
    m_defaultColour = gameObject.GetComponent<MaskableGraphic>().color;

    Level.OnLevelInit += HandleLevelInit;
  }

  protected void OnDestroy()
  {
    Level.OnLevelInit -= HandleLevelInit;
  }

  void HandleLevelInit( Level level )
  {
    RefreshColour();
  }

  private void RefreshColour()
  {
    bool isBlackLevel = ( GameController.Instance.GameData.SectionFromLevel( GameController.Instance.CurrentLevelData ) == GameData.SECTION.BLACK );

    gameObject.GetComponent<MaskableGraphic>().color = isBlackLevel ? m_overrideColour : m_defaultColour;
  }
}
