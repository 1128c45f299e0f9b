namespace Core.ConstantTypes
{
    /// <summary>
    /// Offsets that follow an animation, serialized inside an asset such as Stick.
    /// </summary>
    [System.Serializable]
    public class AnimationOffset
    {
    }
}
