// Stand-in for the Unity engine's UnityEngine.MonoBehaviour: its Awake, Start and OnGUI are called by GameObject and Host.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started = false;
    }
}
