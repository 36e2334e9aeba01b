/// <summary>
/// Holds one level's capacity for a scene goal; ApplyDataToGoal resets the goal with it, which also
/// clears its count and lights.
/// </summary>
[System.Serializable]
public class BallGoalLevelData : FullInspector.BaseObject
{
    [UnityEngine.SerializeField]
    private BallGoal m_ballGoal;
    [UnityEngine.SerializeField]
    private int m_capacity = 10;

    public BallGoal Goal
    {
        get
        {
            return m_ballGoal;
        }
    }

    public void ApplyDataToGoal()
    {
        m_ballGoal.Reset(m_capacity);
    }

    public static void ValidateGoalDatas(System.Collections.Generic.List<BallGoalLevelData> levelGoalDatas)
    {
    }
}
