// Stand-in for the Unity engine's UnityEngine.Component.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Object
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            gameObject.SendMessage(methodName, value, options);
        }
    }
}
