using UnityEngine;

/// <summary>
/// Returns a ball to the pose it had at Awake whenever the level resets.
/// </summary>
public class ResetABall : MonoBehaviour
{
    // Members

    private Rigidbody m_rigidBody = null;
    private Ball m_ball = null;
    private Vector3 m_resetPosition = Vector3.zero;
    private Quaternion m_resetRotation = Quaternion.identity;

    // Methods

    protected void Awake()
    {
        m_resetRotation = transform.rotation;
        m_resetPosition = transform.position;

        m_rigidBody = GetComponent<Rigidbody>();
        m_ball = GetComponent<Ball>();

        Level.OnLevelReset += this.HandleLevelReset;
    }
    protected void OnDestroy()
    {
        Level.OnLevelReset -= this.HandleLevelReset;
    }

    private void HandleLevelReset(Level level)
    {
        m_ball.Show(m_resetPosition);
        transform.rotation = m_resetRotation;

        m_rigidBody.angularVelocity = Vector3.zero;
        m_rigidBody.velocity = Vector3.zero;
        // Sleeping and then applying a tiny downward force is needed for the reset position to
        // take effect correctly.
        m_rigidBody.Sleep();
        m_rigidBody.AddForce(Vector3.up * -0.001f); // This is NOT an accident, still not sure why but the position isn't right unless you sleep and pop the rigidbody
    }
}
