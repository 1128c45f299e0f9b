using UnityEngine;

namespace Core.Collision
{
    /// <summary>
    /// Raised on collider when it meets other.
    /// </summary>
    public delegate void CollisionCallback(RectCollider collider, RectCollider other);

    public delegate void BeamedCallback(Vector2 vector);
}
