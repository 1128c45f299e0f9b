namespace Core
{
    /// <summary>
    /// Layers that UpdateManager can pause one by one. _NumLayers is the clock that never pauses.
    /// </summary>
    public enum UpdateLayer
    {
        World = 0,

        _NumLayers = 10
    }
}
