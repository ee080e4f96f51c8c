using System;
using UnityEngine;

namespace Assets.Scripts.Core.InternalControllers
{
    /// <summary>
    /// Every value lives in PlayerPrefs under the CONSTANTS keys, and readers fall back to defaults
    /// when a key is missing.
    /// </summary>
    public static class PrefabController
    {
        //вернуть количество входов
        public static int GetCountingStart() {
            return PlayerPrefs.GetInt(CONSTANTS.COUNTING_START,0);
        }
        
        //добавить и вход в общий
        public static void AddCountingStart() {
            PlayerPrefs.SetInt(CONSTANTS.COUNTING_START, GetCountingStart() + 1);
            AddCountingStartForToday();
        }

        //вернуть вход за текущие сутки
        public static int GetCountingStartForToday() {
            var sd = GetToday();
            // Each day has its own key, the start key plus the dd.MM.yyyy date, so counts from
            // earlier days stay stored.
            return PlayerPrefs.GetInt(CONSTANTS.COUNTING_START + sd, 0);
        }

        //добавить в пользовательские данные
        public static void AddCountingStartForToday() {
            PlayerPrefs.SetInt(CONSTANTS.COUNTING_START + GetToday(), GetCountingStartForToday() + 1);
        }

        //добавить очки(обновление общее)
        public static void AddAllPoints(int points) {
            // Default unchecked int arithmetic applies, so a total past int.MaxValue wraps
            // negative.
            PlayerPrefs.SetInt(CONSTANTS.COUNTING_SCORE, GetAllPoints() + points);
        }

        //вернуть количество очков
        public static int GetAllPoints() {
            return PlayerPrefs.GetInt(CONSTANTS.COUNTING_SCORE,0);
        }

        //задать первый запуск
        public static bool SetFirstStartGameData()
        {
            // Returns true only on the call that first stores the date; later calls keep the
            // original date.
            if (GetFirstStartGameData().Equals(string.Empty))
            {
                PlayerPrefs.SetString(CONSTANTS.DATA_FIRST, GetToday());
                return true;
            }
            return false;
        }

        //получить дату первого запуска
        public static string GetFirstStartGameData()
        {
            return PlayerPrefs.GetString(CONSTANTS.DATA_FIRST, string.Empty);
        }

        //получить громкость музыки
        public static float GetMusicVolume() {
            // Volumes default to 1 when never saved.
            return PlayerPrefs.GetFloat(CONSTANTS.MUSIC, 1f);
        }

        //задать громкость музыки
        public static void SetMusicVolume(float volume = 1f) {
            PlayerPrefs.SetFloat(CONSTANTS.MUSIC,volume);
        }

        //получить громкость музыки устройства
        public static float GetNoislyVolume() {
            return PlayerPrefs.GetFloat(CONSTANTS.NOISLY, 1f);
        }

        //задать громкость музыки устройства
        public static void SetNoislyVolume(float volume = 1f)
        {
            PlayerPrefs.SetFloat(CONSTANTS.NOISLY, volume);
        }

        //получить дату
        public static string GetToday() {
            // Uses the same format as GetPreviousDay, so that result matches the daily key of the
            // earlier date.
            return DateTime.Today.ToString("dd.MM.yyyy");
        }

        //получить дату idBack дней назад
        public static string GetPreviousDay(int idBack = 1)
        {
            var dd = DateTime.Now;
            dd = dd.AddDays(-idBack);
            return dd.ToString("dd.MM.yyyy");
        }

        //задать результат для игрового режима
        public static void SetScoreForGameType(CONSTANTS.GameType gameType,int score, int scoreCounted = 0)
        {
            // Every score adds to the total, even when it is not a new best; the part of it that an
            // earlier save already counted is left out.
            PrefabController.AddAllPoints(score - scoreCounted);

            if (GetScoreForGameType(gameType) < score)
            {
                PlayerPrefs.SetInt(CONSTANTS.SCORE + gameType, score);
            }
        }

        //вернуть результат для определенного режима
        public static int GetScoreForGameType(CONSTANTS.GameType gameType)
        {
            // Returns -1 when the mode has no saved score, so any score of zero or more becomes
            // the first best. The key is SCORE plus the enum's name.
            return PlayerPrefs.GetInt(CONSTANTS.SCORE + gameType,-1);
        }

        //проверка покупки  noads
        public static bool GetNoAdsItem()
        {
            // True while the flag is unset or 1; after SetNoAdsItem(true) stores -1, this returns
            // false.
            return PlayerPrefs.GetInt(CONSTANTS.NOADS, 1)==1;
        }

        //задать покупку noads
        public static void SetNoAdsItem(bool noAdsRly = false)
        {
            if(noAdsRly) PlayerPrefs.SetInt(CONSTANTS.NOADS, -1);
            else return;
            
        }
    }
}
