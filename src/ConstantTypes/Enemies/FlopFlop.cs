/*
 * Adds one chance value to the Enemy settings; it is set in the inspector and can only be read
 * from code.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes.Enemies
{
    public class FlopFlop : Enemy
    {
        [SerializeField]
        float _moveTowardsPlayerChance;

        public float MoveTowardsPlayerChance
        {
            get { return _moveTowardsPlayerChance; }
        }
    }
}
