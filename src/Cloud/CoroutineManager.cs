using System.Collections;

namespace UnityEngine.Cloud
{
    /// <summary>
    /// Runs routines for classes that are no behaviours, on one game object made on first use.
    /// </summary>
    internal class CoroutineManager : MonoBehaviour
    {
        static CoroutineManager s_Instance;

        public static new Coroutine StartCoroutine(IEnumerator routine)
        {
            if (s_Instance == null)
            {
                s_Instance = new GameObject("CoroutineManager").AddComponent<CoroutineManager>();
            }
            return ((MonoBehaviour)s_Instance).StartCoroutine(routine);
        }
    }
}
