// Stand-in for UnityEngine.Animator: keeps its parameters, speed, controller and the state last
// played on each layer; no animation runs, so there is no root motion and no transition.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public int fullPathHash { get; internal set; }
        public int shortNameHash { get; internal set; }
        public float normalizedTime { get; internal set; }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        private readonly Dictionary<int, AnimatorStateInfo> m_States = new Dictionary<int, AnimatorStateInfo>();

        public float speed = 1f;
        public RuntimeAnimatorController runtimeAnimatorController;

        public bool isInitialized { get { return true; } }
        public Vector3 deltaPosition { get { return Vector3.zero; } }
        public Quaternion deltaRotation { get { return Quaternion.identity; } }
        public Vector3 rootPosition { get { return transform.position; } }
        public Quaternion rootRotation { get { return transform.rotation; } }

        // the engine's name hash: CRC-32 of the state name
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void SetFloat(string name, float value) { m_Floats[name] = value; }
        public float GetFloat(string name)
        {
            float v;
            return m_Floats.TryGetValue(name, out v) ? v : 0f;
        }

        public void SetLayerWeight(int layerIndex, float weight) { }

        /// <summary>
        /// Always layer 0 from time 0, unlike Unity's defaults of layer -1 and negative-infinity
        /// time.
        /// </summary>
        public void Play(string stateName) { Play(StringToHash(stateName), 0, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_States[layer] = new AnimatorStateInfo
            {
                fullPathHash = stateNameHash,
                shortNameHash = stateNameHash,
                normalizedTime = normalizedTime
            };
        }

        /// <summary>
        /// Switches at once and ignores transitionDuration, so there is no blend as in Unity.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime)
        {
            Play(stateName, layer, normalizedTime);
        }
        public void CrossFade(int stateNameHash, float transitionDuration, int layer, float normalizedTime)
        {
            Play(stateNameHash, layer, normalizedTime);
        }

        public bool IsInTransition(int layerIndex) { return false; }

        /// <summary>
        /// A layer never played gives an all-zero info, and normalizedTime stays as passed to Play,
        /// where Unity advances it.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo s;
            m_States.TryGetValue(layerIndex, out s);
            return s;
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }

        public void Update(float deltaTime) { }
    }
}
