// Stand-in for the Unity engine's UnityEngine.Random.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min to max, max left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
