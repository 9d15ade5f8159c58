/*
 * Logging helper that passes messages straight to Unity's Debug.Log.
 */
using UnityEngine;

public class Log
{
    public static void d(string message)
    {
        Debug.Log(message);
    }
}
