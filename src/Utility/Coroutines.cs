/*
 * Provides coroutine bodies that run for a fixed time on a Timer tied to the given update layer,
 * which defaults to _NumLayers.
 */
using UnityEngine;
using System.Collections;
using System;

namespace Core.Utility
{
    public static class Coroutines
    {
        public static IEnumerator DoActionForTime(float actionTime, Action<float> action, UpdateLayer layer = UpdateLayer._NumLayers)
        {
            Timer timer = new Timer(actionTime, layer);

            while (!timer.Done)
            {
                // The action receives the timer's Percent once per frame before each yield and is
                // not called again once Done is true. Destroy is reached only if the loop runs to
                // its end.
                action.Invoke(timer.Percent);

                yield return null;
            }

            timer.Destroy();
        }

        public static IEnumerator WaitForTime(float waitTime, UpdateLayer layer = UpdateLayer._NumLayers)
        {
            Timer timer = new Timer(waitTime, layer);

            while (!timer.Done)
            {
                yield return null;
            }

            timer.Destroy();
        }
    }
}
