// Stand-in for Unity Standard Assets' CrossPlatformInput (mobile mode): virtual axes and buttons that
// on-screen controls set and game code reads by name; unknown names read as 0 / not pressed.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        private static readonly Dictionary<string, VirtualAxis> s_axes = new Dictionary<string, VirtualAxis>();
        private static readonly Dictionary<string, VirtualButton> s_buttons = new Dictionary<string, VirtualButton>();

        public class VirtualAxis
        {
            internal float m_value;

            public string name { get; private set; }

            public VirtualAxis(string name)
            {
                this.name = name;
            }

            public void Update(float value)
            {
                m_value = value;
            }
        }

        // Down/up are seen in the frame after the press/release, as in Standard Assets.
        private class VirtualButton
        {
            public bool m_pressed;
            public int m_lastPressedFrame = -5;
            public int m_releasedFrame = -5;
        }

        public static void RegisterVirtualAxis(VirtualAxis axis)
        {
            if (s_axes.ContainsKey(axis.name))
            {
                Debug.LogError("There is already a virtual axis named " + axis.name + " registered.");
                return;
            }
            s_axes.Add(axis.name, axis);
        }

        public static void UnRegisterVirtualAxis(string name)
        {
            s_axes.Remove(name);
        }

        public static float GetAxis(string name)
        {
            VirtualAxis axis;
            return s_axes.TryGetValue(name, out axis) ? axis.m_value : 0f;
        }

        public static void SetButtonDown(string name)
        {
            VirtualButton b = Button(name);
            b.m_pressed = true;
            // Unlike Standard Assets, whose button ignores a press while it is already held, a
            // repeated SetButtonDown here moves the down frame, so GetButtonDown fires again in
            // the next frame.
            b.m_lastPressedFrame = Time.frameCount;
        }

        public static void SetButtonUp(string name)
        {
            VirtualButton b = Button(name);
            b.m_pressed = false;
            b.m_releasedFrame = Time.frameCount;
        }

        public static bool GetButton(string name)
        {
            return Button(name).m_pressed;
        }

        public static bool GetButtonDown(string name)
        {
            return Button(name).m_lastPressedFrame == Time.frameCount - 1;
        }

        public static bool GetButtonUp(string name)
        {
            return Button(name).m_releasedFrame == Time.frameCount - 1;
        }

        private static VirtualButton Button(string name)
        {
            VirtualButton b;
            if (!s_buttons.TryGetValue(name, out b))
            {
                b = new VirtualButton();
                s_buttons.Add(name, b);
            }
            return b;
        }
    }

    public class ButtonHandler : MonoBehaviour
    {
        public string Name;

        public void SetDownState()
        {
            CrossPlatformInputManager.SetButtonDown(Name);
        }

        public void SetUpState()
        {
            CrossPlatformInputManager.SetButtonUp(Name);
        }
    }

    /// <summary>
    /// The Standard Assets joystick registers and drives its axes; this one does nothing, so
    /// GetAxis on those names stays 0.
    /// </summary>
    public class Joystick : MonoBehaviour
    {
        public enum AxisOption
        {
            Both,
            OnlyHorizontal,
            OnlyVertical
        }
    }
}
