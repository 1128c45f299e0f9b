using UnityEngine;

namespace Core.ConstantTypes
{
    /// <summary>
    /// Base of the assets for blocks that can be pushed.
    /// </summary>
    public class Pushable : ScriptableObject
    {
    }
}
