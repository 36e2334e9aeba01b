/*
 * Marks balls inside this sphere trigger so magnets skip them. The flag is set on every stay step
 * and cleared on exit.
 */
using UnityEngine;

[RequireComponent(typeof(SphereCollider))]
public class MagnetBlocker : MonoBehaviour
{
    protected void OnTriggerStay(Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();

        if (ball != null)
        {
            ball.IsInMagnetBlocker = true;
        }
    }

    protected void OnTriggerExit(Collider collider)
    {
        Ball ball = collider.GetComponent<Ball>();

        if (ball != null)
        {
            // Leaving one blocker clears the flag even inside an overlapping second blocker, until
            // that blocker's next stay sets it again.
            ball.IsInMagnetBlocker = false;
        }
    }
}
