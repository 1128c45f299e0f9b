/*
 * Holds the settings of a stick attack as a ScriptableObject. They cover burn time, damage, the
 * start and end of its attack collider, cooldown, cancel time, a fire particle depth offset and
 * attack particle offsets. Every value is set in the inspector and is exposed read-only.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes
{
    public class Stick : ScriptableObject
    {
        [SerializeField]
        float _burnTime = 1;

        public float BurnTime
        {
            get { return _burnTime; }
        }

        [SerializeField]
        int _damage = 1;

        public int Damage
        {
            get { return _damage; }
        }

        /// <summary>
        /// By default the collider window runs from 0.1 to 0.2.
        /// </summary>
        [SerializeField]
        float _attackColliderBegin = 0.1f;

        [SerializeField]
        float _attackColliderEnd = 0.2f;

        [SerializeField]
        float _cooldown = 0.5f;

        [SerializeField]
        float _cancelTime = 0.1f;

        [SerializeField]
        float _fireParticleDepthOffset = 0.25f;

        /// <summary>
        /// The private constructor stops other classes from creating a Stick with new.
        /// </summary>
        private Stick()
        {
        }

        public float AttackColliderBegin
        {
            get { return _attackColliderBegin; }
        }

        public float AttackColliderEnd
        {
            get { return _attackColliderEnd; }
        }

        public float FireParticleDepthOffset
        {
            get { return _fireParticleDepthOffset; }
        }

        [SerializeField]
        AnimationOffset _attackParticleOffsets;

        public AnimationOffset AttackParticleOffset
        {
            get { return _attackParticleOffsets; }
        }

        public float Cooldown
        {
            get { return _cooldown; }
        }

        public float CancelTime
        {
            get { return _cancelTime; }
        }
    }      
}
