// Stand-in for the Unity engine's UnityEngine.Mathf.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Min(float a, float b)
        {
            return System.Math.Min(a, b);
        }

        public static float Max(float a, float b)
        {
            return System.Math.Max(a, b);
        }
    }
}
