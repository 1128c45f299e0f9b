/*
 * Stores an editor-supplied prefab instantiation delegate for runtime code, and Initialize must
 * run before it is used. A null delegate is logged as an error and leaves any earlier delegate in
 * place.
 */
using UnityEngine;

namespace Core.Utility
{
    public static class EditorBindings
    {
        public static EditorInstantiate InstantiatePrefab { get; private set; }

        public static void Initialize(EditorInstantiate method)
        {
            if (method == null)
            {
                UnityEngine.Debug.LogError("The method parameter is null");
                return;
            }

            InstantiatePrefab = method;

            UnityEngine.Debug.Log("Editor bindings initialized");
        }
    } 
}
