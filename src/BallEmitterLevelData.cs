/// <summary>
/// Holds one level's emission settings for a scene emitter; ApplyDataToEmitter pushes the rate and
/// start delay into it.
/// </summary>
[System.Serializable]
public class BallEmitterLevelData : FullInspector.BaseObject
{
    [UnityEngine.SerializeField]
    private BallEmitter m_emitter;
    [UnityEngine.SerializeField]
    private float m_emissionRate;
    [UnityEngine.SerializeField]
    private float m_emissionStartDelay = 1.0f;

    public BallEmitter Emitter
    {
        get
        {
            return m_emitter;
        }
    }
    
    public void ApplyDataToEmitter()
    {
        // The emitter's Reset also stops any emission in progress.
        m_emitter.Reset(m_emissionRate, m_emissionStartDelay);
    }

    public static void ValidateEmitterDatas(System.Collections.Generic.List<BallEmitterLevelData> levelEmitterDatas)
    {
    }
}
