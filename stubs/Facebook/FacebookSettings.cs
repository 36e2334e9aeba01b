// Stand-in for the Facebook SDK's settings asset; it only holds data.
namespace Facebook.Unity
{
    public class FacebookSettings : UnityEngine.ScriptableObject
    {
    }
}
