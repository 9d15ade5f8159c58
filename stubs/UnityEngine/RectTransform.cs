// Stand-in for the Unity engine's UnityEngine.RectTransform.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;

        public void SetAsLastSibling()
        {
            // the stand-in draws nothing, so the order of siblings does not show
        }
    }
}
