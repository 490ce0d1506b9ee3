// Stand-in for the engine's MonoBehaviour, GameObject and Coroutine, not the engine: there is no
// frame loop, so a routine runs to its end when started.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// A started routine.
    /// </summary>
    public class Coroutine
    {
    }

    /// <summary>
    /// A behaviour on a game object, able to run routines.
    /// </summary>
    public class MonoBehaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
            return new Coroutine();
        }
    }

    /// <summary>
    /// A named object that behaviours are added to.
    /// </summary>
    public class GameObject
    {
        public GameObject(string name)
        {
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            return new T();
        }
    }
}
