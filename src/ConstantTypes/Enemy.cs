using UnityEngine;

namespace Core.ConstantTypes
{
    /// <summary>
    /// Base of the enemies' tuned-value assets.
    /// </summary>
    public class Enemy : ScriptableObject
    {
    }
}
