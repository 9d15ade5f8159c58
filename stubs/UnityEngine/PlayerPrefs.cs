// Stand-in for the Unity engine's UnityEngine.PlayerPrefs: the values are kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue)
        {
            return Get(key, defaultValue);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Get(key, defaultValue);
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
        }

        private static T Get<T>(string key, T defaultValue)
        {
            object value;
            if (values.TryGetValue(key, out value) && value is T)
                return (T)value;

            return defaultValue;
        }
    }
}
