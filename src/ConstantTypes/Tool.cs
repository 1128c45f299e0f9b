using UnityEngine;

namespace Core.ConstantTypes
{
    /// <summary>
    /// Base of the tools' tuned-value assets.
    /// </summary>
    public class Tool : ScriptableObject
    {
    }
}
