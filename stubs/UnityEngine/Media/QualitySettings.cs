// Stand-in for UnityEngine.QualitySettings: the chosen quality level is kept.
namespace UnityEngine
{
    public static class QualitySettings
    {
        static int s_level;

        public static string[] names
        {
            get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; }
        }

        public static int GetQualityLevel()
        {
            return s_level;
        }

        // Like Unity, a level outside the list is clamped to it.
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
        {
            s_level = Mathf.Clamp(index, 0, names.Length - 1);
        }
    }
}
