/*
 * Tutorial step that completes only once the player has tapped and the minimum display time has
 * run out, in either order. Show restarts the timer and clears any earlier tap, and Initialise
 * must run first to add the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageTutorial : Tutorial
{
  [SerializeField] private float m_minMessageShowTime = 3f;

  private Timer                  m_timer;
  private bool                   m_tapped;

  public override void Initialise()
  {
    m_timer = gameObject.AddComponent<Timer>();
    m_timer.Reset(m_minMessageShowTime, false, true, null);
  }

  public override void Show(LevelCameras cameras)
  {
    gameObject.SetActive(true);

    m_timer.Reset();
    m_timer.StartTimer();

    m_tapped = false;
  }

  public override void Hide()
  {
    gameObject.SetActive(false);
    m_tapped = false;
  }

  public override bool IsComplete()
  {
    return m_tapped && !m_timer.IsRunning;
  }

  public void Tap()
  {
    m_tapped = true;
  }
}
