// Stand-in for the Unity engine's runtime services, which can't be had here: only the members the
// project calls. There is no device, editor or renderer: the host sets Application's values, and
// logs and gizmos go to the console.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch sinceStartup = Stopwatch.StartNew();

        public static float realtimeSinceStartup
        {
            get { return (float)sinceStartup.Elapsed.TotalSeconds; }
        }

        /// <summary>
        /// Set by PlayerLoop.RunFrame.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        public static bool isEditor { get; set; }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
    }

    public static class Debug
    {
        public static void Log(object message, Object context = null)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message, Object context = null)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message, Object context = null)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        /// <summary>
        /// Pauses the editor; there is none here.
        /// </summary>
        public static void Break()
        {
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            Console.WriteLine("Gizmo cube {0} at {1}, size {2}", color, center, size);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }
}
