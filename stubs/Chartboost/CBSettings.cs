// Stand-in for Chartboost's settings asset; it only holds data.
namespace ChartboostSDK
{
    public class CBSettings : UnityEngine.ScriptableObject
    {
    }
}
