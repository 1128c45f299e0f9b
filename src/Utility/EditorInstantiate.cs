namespace Core.Utility
{
    /// <summary>
    /// The editor's prefab instantiation, handed to EditorBindings by editor code.
    /// </summary>
    public delegate UnityEngine.Object EditorInstantiate(UnityEngine.Object prefab);
}
