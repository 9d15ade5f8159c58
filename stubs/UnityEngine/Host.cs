// The stand-in engine's own entry for the host's part: it runs frames and holds the mouse's click.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// The label of the button that the host has clicked, answered in the next frame.
        /// </summary>
        public static string clicked;

        /// <summary>
        /// One frame: Start once on each live component that has not started, then OnGUI on each live component.
        /// </summary>
        public static void Frame()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.live.ToArray())
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started || behaviour.destroyed) continue;
                behaviour.started = true;
                GameObject.Call(behaviour, "Start", null);
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.destroyed) GameObject.Call(behaviour, "OnGUI", null);
            }
            clicked = null;
        }
    }
}
