/*
 * Provides editor-only asserts: Conditional removes the calls from builds without UNITY_EDITOR,
 * and a failed check logs an error and pauses the editor through Debug.Break.
 */
using UnityEngine;
using System.Diagnostics;

namespace Core.Utility
{
    public static class Debug
    {
        [Conditional("UNITY_EDITOR")]
        public static void Assert(bool condition)
        {
            if (!condition)
            {
                // Fully qualified because this class's own name hides UnityEngine.Debug here.
                UnityEngine.Debug.LogError("Assert failed!");
                UnityEngine.Debug.Break();
            }
        }

        [Conditional("UNITY_EDITOR")]
        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                UnityEngine.Debug.LogError("Assert failed! " + message);
                UnityEngine.Debug.Break();
            }
        }
    }
}
