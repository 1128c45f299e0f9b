/*
 * Extends the Enemy settings with walk-time bounds, an attack range, a shorter directional range
 * and an attack cooldown. All of them are set in the inspector and are read-only from code.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes.Enemies
{
    public class JennyRichYellow : Enemy
    {
        [SerializeField]
        float _minWalkTime = 1;
        [SerializeField]
        float _maxWalkTime = 5;


        /// <summary>
        /// The defaults are range 5, directional range 1.5 and cooldown 1.
        /// </summary>
        [SerializeField]
        float _attackRange = 5;
        [SerializeField]
        float _directionalAttackRange = 1.5f;
        [SerializeField]
        float _attackCooldown = 1.0f;


        public float MinWalkTime
        {
            get { return _minWalkTime; }
        }

        public float MaxWalkTime
        {
            get { return _maxWalkTime; }
        }

        public float AttackRange
        {
            get { return _attackRange; }
        }

        public float DirectionAttackRange
        {
            get { return _directionalAttackRange; }
        }

        public float AttackCooldown
        {
            get { return _attackCooldown; }
        }
    }
}
