using UnityEngine;
using System;

namespace Core.Utility
{
    /// <summary>
    /// Routes exception text to the Unity console, with an optional context object.
    /// </summary>
    public static class Error 
    {
        /// <summary>
        /// Prints an exception message to console with a message prepended
        /// </summary>
        public static void PrintExceptionMessageWithStackTrace(Exception e, string message, UnityEngine.Object context = null)
        {
            // The message comes first so the caller's context reads before the exception text and
            // stack trace.
            UnityEngine.Debug.LogError(message + "\n" + e.Message + "\n" + e.StackTrace, context);
        }

        /// <summary>
        /// Prints an exception message to console without any prepended message
        /// </summary>
        public static void PrintExceptionMessageWithStackTrace(Exception e, UnityEngine.Object context = null)
        {
            UnityEngine.Debug.LogError(e.Message + "\n" + e.StackTrace, context);
        }
    }
}
