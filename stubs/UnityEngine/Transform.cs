// Stand-in for the Unity engine's UnityEngine.Transform.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
    }
}
