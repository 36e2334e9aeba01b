/*
 * Manages the pages of area UIs for level selection across two sections, building them the first
 * time Reset is called and reusing them afterwards. One pool is made by cloning the root page up
 * to the longest section length, and each section gets a prefix of that pool trimmed to the areas
 * that exist. The per-section lists start null, so Reset must run before UIs is read; each Reset
 * then refreshes the pool with the chosen section's slice of GameData.Areas.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelSelectAreaUIs
{
  class UIsConfig
  {
    private int      m_startIDx;
    private int      m_length;

    public UIsConfig(int startIDx, int length)
    {
      m_startIDx = startIDx;
      m_length = length;
    }

    public int   StartIdx  { get { return m_startIDx; } }
    public int   Length    { get { return m_length;   } }
  }

  // The UI for the root area at position 0.
  private LevelAreaUI                        m_root;
  private LevelSelectLines                   m_lines;
  private GameData                           m_gameData;
  private float                              m_areaPageSize;

  // One for original and one for black sections.
  private GameData.SECTION                   m_currentSection;
  /// <summary>
  /// Each entry is a start index into GameData.Areas and a page count, indexed by the section's
  /// integer value; the two entries cover areas 0 to 9 and 10 to 13.
  /// </summary>
  private readonly UIsConfig[]               m_configs = new UIsConfig[]{ new UIsConfig(0, 10), new UIsConfig(10, 4) };

  // The UIs for each section.
  private List<LevelAreaUI>[]                m_sectionUis = new List<LevelAreaUI>[2];

  // All the UIs we've created.
  private List<LevelAreaUI>                  m_allUIs = new List<LevelAreaUI>();

  public List<LevelAreaUI> UIs { get { return m_sectionUis[(int)m_currentSection]; } }

  public LevelSelectAreaUIs(LevelAreaUI root, LevelSelectLines lines, float areaPageSize, GameData gameData)
  {
    m_root = root;
    m_lines = lines;
    m_gameData = gameData;
    m_areaPageSize = areaPageSize;

    for( int sectionIdx = 0; sectionIdx < 2; sectionIdx++ )
    {
      m_sectionUis[sectionIdx] = null;
    }
  }

  public void Reset( GameData.SECTION section )
  {
    m_currentSection = section;

    if (m_allUIs.Count == 0)
    {
      m_allUIs = CreateUIS(m_root, m_lines, m_areaPageSize, m_gameData, m_configs);

      for (int sectionIdx = 0; sectionIdx < 2; sectionIdx++)
      {
        int configLength = m_configs[sectionIdx].Length;

        // With only 12 areas, the second entry gives 10 + 4 - 12 = 2 extra, so that section keeps
        // 2 pages; a zero or negative result leaves the full length.
        int topExtra = m_configs[sectionIdx].StartIdx + configLength - m_gameData.Areas.Count;
        int validNumAreas = topExtra > 0 ? configLength - topExtra : configLength;
        Debug.Assert(validNumAreas <= configLength);

        // Both sections take a prefix of the same pool starting at index 0, so the page objects
        // are shared and only the areas they show differ.
        m_sectionUis[sectionIdx] = m_allUIs.GetRange(0, validNumAreas);
      }
    }

    RefreshAreaUIs( m_allUIs, m_configs[(int)section].StartIdx, m_configs[(int)section].Length, m_lines, m_areaPageSize, m_gameData );
  }

  private List<LevelAreaUI> CreateUIS( LevelAreaUI root, LevelSelectLines lines, float areaPageSize, GameData gameData, UIsConfig[] configs )
  {
    // Get the number of areas to show.
    int totalAreasRequired = 0;
    foreach( var config in configs )
    {
      // The pool size is the largest length, not the sum, because sections reuse the same pages;
      // lengths 10 and 4 give 10.
      if( config.Length > totalAreasRequired )
      {
        totalAreasRequired = config.Length;
      }
    }

    // Create page views.
    List<LevelAreaUI> UIs = new List<LevelAreaUI>();
    UIs.Add( root );
    // Starts at 1 because the root itself is page 0; every clone is copied from the root in its
    // current state.
    for( int pageIdx = 1; pageIdx < totalAreasRequired; pageIdx++ )
    {
      LevelAreaUI uiComponent = GameObject.Instantiate(root.gameObject).GetComponent<LevelAreaUI>();
      UIs.Add( uiComponent );
    }

    // Refresh the lines.
    lines.Init(totalAreasRequired, areaPageSize);

    // Initialise the pages for the first section of levels.
    for (int i = 0; i < UIs.Count; i++ )
    {
      // Binds page i to area i and gold line i, placed areaPageSize * i from the first page; Areas
      // and GoldLines need at least as many entries as there are pages.
      UIs[i].Init(gameData.Areas[i], lines.GoldLines[i], UIs[0].GetComponent<RectTransform>(), areaPageSize * i );
    }

    return UIs;
  }

  private void RefreshAreaUIs( List<LevelAreaUI> uis, int areaStartIdx, int numAreas, LevelSelectLines lines, float areaPageSize, GameData gameData )
  {
    int topExtra = areaStartIdx + numAreas - m_gameData.Areas.Count;
    // Same trim as in Reset, so the slice never runs past the end of Areas.
    numAreas = topExtra > 0 ? numAreas - topExtra : numAreas;
    Debug.Assert( numAreas <= uis.Count );
    Debug.Assert( areaStartIdx + numAreas <= gameData.Areas.Count );

    lines.Refresh( numAreas, areaPageSize );

    // Only the first numAreas pages are refreshed; any later pages keep the area they last showed.
    for( int pageNo = 0; pageNo < numAreas; pageNo++ )
    {
      int pageData = areaStartIdx + pageNo;
      var area = gameData.Areas[pageData];
      uis[pageNo].Refresh( area );
    }
  }
}
