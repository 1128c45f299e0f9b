// Stand-in for the Unity engine's player loop, which can't run here: the host calls RunFrame once
// a frame, and it sends the messages Unity would send, found by name as Unity finds them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        /// <summary>
        /// Start once on each behaviour that has not started, then FixedUpdate, then Update, on
        /// every live behaviour.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;

            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && !behaviour.destroyed)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }

            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (!behaviour.destroyed)
                        Send(behaviour, message);
                }
            }
        }

        internal static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null);
            if (method != null)
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
