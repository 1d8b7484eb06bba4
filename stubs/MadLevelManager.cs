// Stand-in for Mad Level Manager: the level being played, and its completion kept in PlayerPrefs.
using UnityEngine;

namespace MadLevelManager
{
    public static class MadLevel
    {
        public static string arguments;
        public static string currentLevelName;
    }

    public static class MadLevelProfile
    {
        public static void SetCompleted(string levelName, bool completed)
        {
            PlayerPrefs.SetInt(levelName + "_completed", completed ? 1 : 0);
        }
    }
}
