using UnityEngine;

namespace com.norriria.gameworks
{
    /// <summary>
    /// The one T, created on first use on a new persistent object named after T.
    /// </summary>
    public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null) {
                    GameObject singleton = new GameObject (typeof (T).Name);
                    instance = singleton.AddComponent<T> ();
                    DontDestroyOnLoad (singleton);
                }
                return instance;
            }
        }
    }
}
