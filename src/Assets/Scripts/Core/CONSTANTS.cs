/*
 * Every member is a compile-time constant or an enum, so its value is copied into each piece of
 * code that uses it. Changing a key string here leaves values saved under the old key unread.
 * Changing an id makes the game refer to a different achievement, leaderboard or store item.
 */
namespace Assets.Scripts.Core
{
    /// <summary>
    /// Panel sides, game types, the PlayerPrefs keys and the game-services and store ids.
    /// </summary>
    public static class CONSTANTS
    {
        public enum SIDE
        {
            LEFT,
            RIGHT,
            UP,
            DOWN
        }

        public enum GameType
        {
            /// <summary>
            /// Hockey is the only game type.
            /// </summary>
            Hockey
        }

        public const string COUNTING_START = "CountingStart";
        public const string COUNTING_SCORE = "CountingScore";
        public const string DATA_FIRST = "DataFirst";
        public const string MUSIC = "MusicVolume";
        public const string NOISLY = "NoislyVolume";
        public const string SCORE = "Score";
        public const string NOADS = "NoAds";

        public const string ACHIEVEMENT_GAME_STARTING = "achievement_game_starting";
        public const string ACHIEVEMENT_FIRST_GOAL = "achievement_first_goal";
        public const string ACHIEVEMENT_FIRST_FAIL = "achievement_first_fail";
        public const string ACHIEVEMENT_5_GOALS = "achievement_5_goals";
        public const string ACHIEVEMENT_HELP_FOR_DEVELOPERS = "achievement_help_for_developers";
        public const string ACHIEVEMENT_TELL_A_FRIEND = "achievement_tell_a_friend";

        // The overall leaderboard; each game type's is LEADERBOARD plus the enum's name.
        public const string LEADERBOARD_ALL_POINTS = "leaderboard_all_points";
        /// <summary>
        /// The one game type gives the leaderboard id "leaderboard_" + "Hockey", that is
        /// "leaderboard_Hockey".
        /// </summary>
        public const string LEADERBOARD = "leaderboard_";

        public const string NOADS_PRODUCT = "no_ads";
    }
}
