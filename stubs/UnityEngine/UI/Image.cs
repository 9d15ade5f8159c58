// Stand-in for the Unity engine's UnityEngine.UI.Image: a colour on a RectTransform, nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = Color.white;

        private void Awake()
        {
            gameObject.UseRectTransform();
        }
    }
}
