using UnityEngine;
using Core.Collision;
using Core.Utility;

namespace Core
{
    /// <summary>
    /// Put beside UpdateManager in the scene: hands it the systems its Update ticks.
    /// </summary>
    [AddComponentMenu("Core/Core Setup")]
    public class CoreSetup : MonoBehaviour
    {
        /// <summary>
        /// Start runs after every Awake, so UpdateManager's instance exists.
        /// </summary>
        void Start()
        {
            UpdateManager.Collision = new CollisionManager();
            UpdateManager.Coroutines = new CoroutineManager();
        }
    }
}
