/*
 * Adds a read-only damage setting, 1 by default, to the Projectile settings.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes
{
    public class TheLichousMagicBall : Projectile
    {
        [SerializeField]
        int _damage = 1;

        public int Damage
        {
            get{ return _damage;}
        }
    }
}
