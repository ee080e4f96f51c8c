namespace Assets.Scripts.Core
{
    /// <summary>
    /// Panel sides, game types and the PlayerPrefs keys.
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
            Hockey
        }

        public const string COUNTING_START = "CountingStart";
        public const string COUNTING_SCORE = "CountingScore";
        public const string DATA_FIRST = "DataFirst";
        public const string MUSIC = "MusicVolume";
        public const string NOISLY = "NoislyVolume";
        public const string SCORE = "Score";
        public const string NOADS = "NoAds";
    }
}
