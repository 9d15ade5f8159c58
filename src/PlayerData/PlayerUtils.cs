/*
 * Thin wrappers over PlayerPrefs. Each read returns the given default when the key is absent. Each
 * Save sets the value and then calls PlayerPrefs.Save, which writes to storage at once instead of
 * waiting for the application to quit, so every item change in ItemManager costs one write.
 */
using UnityEngine;

namespace PlayerData
{
    public class PlayerUtils
    {
        public static int GetInt(string key, int defaultVal)
        {
            return PlayerPrefs.GetInt(key, defaultVal);
        }

        public static string GetString(string key, string defaultVal)
        {
            return PlayerPrefs.GetString(key, defaultVal);
        }

        public static float GetFloat(string key, float defaultVal)
        {
            return PlayerPrefs.GetFloat(key, defaultVal);
        }

        public static void Save(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        public static void Save(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
            PlayerPrefs.Save();
        }

        public static void Save(string key, float value)
        {
            PlayerPrefs.SetFloat(key, value);
            PlayerPrefs.Save();
        }
    }
}
