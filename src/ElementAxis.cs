/*
 * Converts an axis choice into vectors: either a force placed on that axis only, or the matching
 * unit direction.
 */
using UnityEngine;

public static class ElementAxis
{
    public enum Axis
    {
        XAxis = 0,
        YAxis,
        ZAxis
    }

    static public Vector3 CalculateForceVector(float force, Axis axis)
    {
        // Only the chosen component keeps the force, so 5 on YAxis gives (0, 5, 0). A value
        // outside the enum gives the zero vector.
        float xForce = (axis == ElementAxis.Axis.XAxis) ? force : 0;
        float yForce = (axis == ElementAxis.Axis.YAxis) ? force : 0;
        float ZForce = (axis == ElementAxis.Axis.ZAxis) ? force : 0;
        return new Vector3(xForce, yForce, ZForce);
    }

    static public Vector3 CalculateAxisVector(Axis axis)
    {
        // Stays zero for any value cast outside the three cases, because the switch has no default
        // branch.
        Vector3 forceDirection = Vector3.zero;
        switch (axis)
        {
            case Axis.XAxis:
                forceDirection = Vector3.right;
                break;
            case Axis.YAxis:
                forceDirection = Vector3.up;
                break;
            case Axis.ZAxis:
                forceDirection = Vector3.forward;
                break;
        }
        return forceDirection;
    }
}
