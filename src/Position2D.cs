using UnityEngine;

namespace Core
{
    /// <summary>
    /// Game-space position, with y pointing down, kept in the transform, where y points up.
    /// </summary>
    [AddComponentMenu("Core/Position 2D")]
    public class Position2D : MonoBehaviour
    {
        /// <summary>
        /// Position (x, y) stands at transform.position (x, -y); z is kept.
        /// </summary>
        public Vector2 Position
        {
            get { return new Vector2(transform.position.x, -transform.position.y); }
            set { transform.position = new Vector3(value.x, -value.y, transform.position.z); }
        }
    }
}
