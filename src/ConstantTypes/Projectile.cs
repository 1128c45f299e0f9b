using UnityEngine;

namespace Core.ConstantTypes
{
    /// <summary>
    /// Base of the projectiles' tuned-value assets.
    /// </summary>
    public class Projectile : ScriptableObject
    {
    }
}
