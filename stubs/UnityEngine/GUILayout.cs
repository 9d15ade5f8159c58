// Stand-in for the Unity engine's UnityEngine.GUILayout: nothing is drawn; a button answers the host's click.
namespace UnityEngine
{
    public class GUILayoutOption
    {
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void BeginHorizontal(params GUILayoutOption[] options)
        {
        }

        public static void EndHorizontal()
        {
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static void Space(float pixels)
        {
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return text == Host.clicked;
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }
    }
}
