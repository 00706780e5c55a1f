using UnityEngine;

namespace Develop
{
    /// <summary>
    /// instance is the one live component of type T, set when it wakes.
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        public static T instance;

        protected virtual void Awake()
        {
            instance = this as T;
        }
    }
}
