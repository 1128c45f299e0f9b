/*
 * Extends the Enemy settings with a minimum and maximum walk time, 1 and 5 by default, exposed as
 * read-only properties.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes.Enemies
{
    public class JennyRichGreen : Enemy
    {
        [SerializeField]
        float _minWalkTime = 1;
        [SerializeField]
        float _maxWalkTime = 5;

        public float MinWalkTime
        {
            get { return _minWalkTime; }
        }

        public float MaxWalkTime
        {
            get { return _maxWalkTime; }
        }

    }
}
