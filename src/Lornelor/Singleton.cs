using UnityEngine;

namespace Lornelor
{
    // Generic template for making singletons in Unity
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        //Get flag about whether instance is attached.
        public static bool IsInstance
        {
            get { return instance != null ? true : false; }
        }

        protected static T instance;

        protected virtual void Awake()
        {
            // A second copy destroys its whole GameObject, not just this component, and the first
            // instance is kept.
            if (instance != null && instance != this)
            {
                Destroy(gameObject);
                return;
            }

            instance = this as T;
        }

        public static T Instance
        {
            get
            {
                // Unity's == treats destroyed objects as null, so a destroyed instance triggers a
                // fresh scene search. The result can still be null after the warning.
                if (instance == null || instance.gameObject == null)
                {
                    //Search an existing instance of MonoBehaviour in the one attached to the scene.
                    instance = (T)FindObjectOfType(typeof(T));

                    if (instance == null)
                    {
                        Debug.LogWarning("An instance of " + typeof(T) + " is needed in the scene, but there is none.");
                    }
                }

                return instance;
            }
        }
    }
}
