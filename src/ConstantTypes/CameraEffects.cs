/*
 * Holds a camera shake frequency setting as a ScriptableObject asset, 2 by default and read-only
 * from code.
 */
using UnityEngine;
using Core;

namespace Core.ConstantTypes
{
    public class CameraEffects : ScriptableObject
    {
        [SerializeField]
        int _shakeFrequency = 2;
        
        public int ShakeFrequency
        {
            get { return _shakeFrequency; }
        }
    }
}
