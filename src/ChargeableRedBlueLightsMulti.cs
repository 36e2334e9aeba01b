/*
 * Fans Reset and UseCharge out to every light in the list, so the group behaves as one chargeable.
 */
using FullInspector;
using System.Collections.Generic;
using UnityEngine;

public class ChargeableRedBlueLightsMulti : BaseBehavior, IChargeable
{
    [SerializeField] private List<ChargeableRedBlueLights> m_lights = new List<ChargeableRedBlueLights>();

    public bool IsEmpty
    {
        get
        {
            // Only the first light is read, and an empty list makes this throw.
            return m_lights[0].IsEmpty; // Return the the 'empty' state based on the first element.
        }
    }

    public void Reset()
    {
        m_lights.ForEach(lights => lights.Reset());
    }

    public void UseCharge()
    {
        m_lights.ForEach(lights => lights.UseCharge());
    }
}
