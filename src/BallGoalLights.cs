/// <summary>
/// Shows a goal's progress on a row of light meshes by swapping their materials.
/// StartLightAnimation flashes every light for a few seconds. Either the timer's callback or the
/// first arrival ends the flashing through StopAnimation. TurnOnNextLight then lights the meshes in
/// list order, one per ball, and Reset turns them all off and clears the count.
/// </summary>
public class BallGoalLights : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    private System.Collections.Generic.List<UnityEngine.MeshRenderer> m_lightMeshes = new System.Collections.Generic.List<UnityEngine.MeshRenderer>();
    [UnityEngine.SerializeField]
    private UnityEngine.Material m_onMaterial;
    [UnityEngine.SerializeField]
    private UnityEngine.Material m_offMaterial;

    private Timer m_animationTimer;
    private int m_numLightsOn = 0;
    
    protected void Awake()
    {
        m_animationTimer = gameObject.AddComponent<Timer>();
        // After 3 seconds the flashing stops and only the lights of balls already in the goal stay on.
        m_animationTimer.Reset(3.0f, false, true, StopAnimation);

        m_lightMeshes.ForEach(delegate(UnityEngine.MeshRenderer lightMesh)
            {
                TurnOff(lightMesh);
            });
    }

    protected void Update()
    {
        if(m_animationTimer.IsRunning)
        {
            // Takes the fractional part of the elapsed seconds, so lights are on for the first
            // half of each second: 1.3 s gives 0.3 and on, while 1.7 s gives 0.7 and off.
            float normalizedTime = m_animationTimer.Elapsed - UnityEngine.Mathf.Floor(m_animationTimer.Elapsed);
            bool on = normalizedTime <= 0.5f;
            if(on)
            {
                m_lightMeshes.ForEach(delegate(UnityEngine.MeshRenderer lightMesh)
                    {
                        TurnOn(lightMesh);
                    });
            }
            else
            {
                m_lightMeshes.ForEach(delegate(UnityEngine.MeshRenderer lightMesh)
                    {
                        TurnOff(lightMesh);
                    });
            }
        }
    }

    public void Reset()
    {
        m_lightMeshes.ForEach(delegate(UnityEngine.MeshRenderer lightMesh)
            {
                TurnOff(lightMesh);
            });
        
        m_animationTimer.Reset();

        // With the count at zero, a later StopAnimation leaves every light off.
        m_numLightsOn = 0;
    }

    public void StartLightAnimation()
    {
        m_animationTimer.StartTimer();
    }

    public void TurnOnNextLight()
    {
        // Arrivals beyond the number of meshes light nothing more.
        if(m_numLightsOn < m_lightMeshes.Count)
        {
            // A real arrival ends the flashing, which puts the lights back to the arrivals so far
            // before the next one turns on.
            if(m_animationTimer.IsRunning)
            {
                StopAnimation();
            }

            TurnOn(m_lightMeshes[m_numLightsOn]);
            ++m_numLightsOn;
        }
    }

    private void TurnOff(UnityEngine.MeshRenderer lightMesh)
    {
        // Assigning sharedMaterial swaps the renderer's material slot without making a
        // per-renderer copy.
        lightMesh.sharedMaterial = m_offMaterial;
    }

    private void TurnOn(UnityEngine.MeshRenderer lightMesh)
    {
        lightMesh.sharedMaterial = m_onMaterial;
    }

    private void Toggle(UnityEngine.MeshRenderer lightMesh)
    {
        lightMesh.sharedMaterial = (lightMesh.sharedMaterial == m_offMaterial ? m_onMaterial : m_offMaterial);
    }

    private bool LightIsOn(UnityEngine.MeshRenderer lightMesh)
    {
        return lightMesh.sharedMaterial == m_onMaterial;
    }

    public void StopAnimation()
    {
        m_lightMeshes.ForEach(delegate(UnityEngine.MeshRenderer lightMesh)
            {
                TurnOff(lightMesh);
            });
        // The lights of the balls already in the goal stay on.
        for (int i = 0; i < m_numLightsOn; ++i)
        {
            TurnOn(m_lightMeshes[i]);
        }

        m_animationTimer.StopTimer();
    }
}
