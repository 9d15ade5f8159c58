// Stand-in for the Unity engine's UnityEngine.Object: only the members that the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";

        internal bool destroyed = false;

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in GameObject.live)
            {
                T found = go.GetComponent<T>();
                if (found != null) return found;
            }
            return null;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // the stand-in loads no other scene: every object lives on
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                GameObject.live.Remove(go);
                foreach (Component component in go.components)
                {
                    component.destroyed = true;
                }
            }
            else
            {
                Component component = (Component)obj;
                component.gameObject.components.Remove(component);
            }
        }
    }
}
