/*
 * Holds one square tile size as a ScriptableObject; Width, Height and Size all return that same
 * value, 1 by default.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes
{
    public class Tile : ScriptableObject
    {
        [SerializeField]
        float _size = 1;

        /// <summary>
        /// Stops other classes from constructing a Tile with new.
        /// </summary>
        private Tile()
        {
        }

        public float Width
        {
            get { return _size; }
        }

        public float Height
        {
            get { return _size; }
        }

        public float Size
        {
            get { return _size; }
        }
    }
}
