/*
 * Extension methods that read typed values from a string-keyed object dictionary and dump its
 * entries to the Unity log. Each read falls back to the caller's default when the key is absent.
 * It also falls back when the value can't be converted, and that failure is logged.
 */
using System.Collections.Generic;
using UnityEngine;

public static class SDKUtils
{
    /// <summary>
    /// The value is parsed from its ToString() text, so a stored string "12" and a boxed long 12
    /// both give 12, while "abc" is logged and defaultVal is returned.
    /// </summary>
    public static int GetVal(this Dictionary<string, object> data, string key, int defaultVal)
    {
        int retVal = defaultVal;
        try
        {
            // A null dictionary or a null stored value throws inside the try, so the catch returns
            // defaultVal for those cases too.
            if (data.ContainsKey(key))
            {
                retVal = int.Parse(data[key].ToString());
            }
        }
        catch
        {
            Log.d("从字典中获取" + key + "键值(int)失败");
            return defaultVal;
        }
        return retVal;
    }

    public static float GetVal(this Dictionary<string, object> data, string key, float defaultVal)
    {
        float retVal = defaultVal;
        try
        {
            if (data.ContainsKey(key))
            {
                // float.Parse follows the current culture, so the accepted decimal separator
                // depends on the device settings.
                retVal = float.Parse(data[key].ToString());
            }
        }
        catch
        {
            Log.d("从字典中获取" + key + "键值(float)失败");
            return defaultVal;
        }
        return retVal;
    }

    public static string GetVal(this Dictionary<string, object> data, string key, string defaultVal)
    {
        string retVal = defaultVal;
        try
        {
            if (data.ContainsKey(key))
            {
                retVal = data[key].ToString();
            }
        }
        catch
        {
            Log.d("从字典中获取" + key + "键值(string)失败");
            return defaultVal;
        }
        return retVal;
    }

    public static T GetVal<T>(this Dictionary<string, object> data, string key, T defaultVal)
    {
        T retVal = defaultVal;
        try
        {
            if (data.ContainsKey(key))
            {
                // This is an unboxing cast, not a conversion: a boxed int read with T as long
                // throws InvalidCastException, and defaultVal comes back.
                retVal = (T)data[key];
            }
        }
        catch
        {
            Log.d("从字典中获取" + key + "键值(object)失败");
            return defaultVal;
        }
        return retVal;
    }

    public static void Print(this Dictionary<string, object> data)
    {
        foreach (var key in data.Keys)
        {
            // Unlike GetVal, this loop has no catch, so a null value makes ToString throw out of
            // it.
            Debug.Log(key + " => " + data[key].ToString());
        }
    }

    internal static void printTestLog(string message)
    {

    }
}
