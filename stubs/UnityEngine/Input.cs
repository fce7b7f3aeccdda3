// Stand-in for UnityEngine.Input: no mouse or touches; keys come from the console device through
// Input.SimulateKeyDown (down and held for the next frame, up the frame after).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Space = 32,
        A = 97,
        D = 100,
        J = 106,
        K = 107,
        S = 115,
        W = 119
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();

        /// <summary>
        /// Here this is always the zero vector, whereas Unity gives the pointer's position in
        /// screen pixels. The mouse-button queries below also always return false, so a click is
        /// never seen.
        /// </summary>
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }

        public static void SimulateKeyDown(KeyCode key)
        {
            s_Down.Add(key);
            s_Held.Add(key);
        }

        internal static void EndFrame()
        {
            s_Up.Clear();
            s_Up.UnionWith(s_Down);
            s_Held.ExceptWith(s_Down);
            s_Down.Clear();
        }

        internal static void Reset()
        {
            s_Held.Clear();
            s_Down.Clear();
            s_Up.Clear();
        }
    }
}
