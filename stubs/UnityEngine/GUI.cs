// Stand-in for the Unity engine's UnityEngine.GUI.
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = Color.white;
    }
}
