// Stand-in for UnityEngine.MonoBehaviour: the base of the game's scripts; its life-cycle state
// and coroutines (the engine messages are found by name, see EngineHost).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_OnEnabled, m_Started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            System.Reflection.MethodInfo m = EngineHost.FindMethod(GetType(), methodName, value != null);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Coroutine.Start(this, EngineHost.Invoke(this, m, value) as IEnumerator, methodName);
        }

        public void StopCoroutine(IEnumerator routine) { Coroutine.Stop(this, c => c.m_Root == routine); }
        public void StopCoroutine(Coroutine routine) { Coroutine.Stop(this, c => c == routine); }
        public void StopCoroutine(string methodName) { Coroutine.Stop(this, c => c.m_Name == methodName); }
        public void StopAllCoroutines() { Coroutine.Stop(this, c => true); }
    }
}
