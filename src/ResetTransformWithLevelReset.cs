/*
 * Puts its object back to the local position, rotation and scale it had in Awake each time the
 * level resets.
 */
using UnityEngine;

public class ResetTransformWithLevelReset : MonoBehaviour
{
    // Members

    private Vector3 m_resetPosition;
    private Quaternion m_resetRotation;
    private Vector3 m_resetScale;

    // Methods

    protected void Awake()
    {
        // Local values are stored, so the restored pose is relative to whatever the parent is at
        // reset time.
        m_resetPosition = gameObject.transform.localPosition;
        m_resetRotation = gameObject.transform.localRotation;
        m_resetScale = gameObject.transform.localScale;

        Level.OnLevelReset += this.HandleLevelReset;
    }

    protected void OnDestroy()
    {
        Level.OnLevelReset -= this.HandleLevelReset;
    }

    private void HandleLevelReset(Level level)
    {
        gameObject.transform.localPosition = m_resetPosition;
        gameObject.transform.localRotation = m_resetRotation;
        gameObject.transform.localScale = m_resetScale;
    }
}
