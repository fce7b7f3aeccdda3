/*
 * Drives the horizontal and vertical virtual axes of CrossPlatformInputManager from an NGUI
 * on-screen stick, with W/A/S/D as a keyboard fallback. Awake finds the child transforms, dims the
 * widget and registers the axes. OnPress records the active touch on press and brightens the
 * widget when the press lands farther than VoidRange from the background. While a touch is held,
 * Update moves the stick toward it, clamped within StickRange, and feeds the stick's local
 * position to the axes and the arrow. Release resets positions and sends zero.
 */
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class NGUIJoystickFix : MonoBehaviour
    {
        // Options for which axes to use
        public Joystick.AxisOption axesToUse;

        // vars for fix one touch moving mode
        public float VoidRange = 20;

        /// <summary>
        /// Maximum distance from the background's world position that Update lets the stick reach,
        /// via ClampPoint.
        /// </summary>
        public float StickRange = 100;

        private Transform Stick;

        private Transform StickBG;
        private Transform StickArrow;
        private UIWidget inputContainer;
        private Vector3 OriginPos;
        private UICamera.MouseOrTouch curTouch;

        private void Awake()
        {
            // store absolue point
            m_StartPos = transform.position;

            // fix moving mode ,记录当前摇杆开始的位置，这样可以根据点击移动
            OriginPos = transform.position;
            // These child names must exist; the transforms are later dereferenced without checks.
            Stick = transform.Find("StickFix");
            StickBG = transform.Find("JoyStickFixBg");
            StickArrow = transform.Find("JoyStickFixArrow");

            inputContainer = GetComponent<UIWidget>();
            inputContainer.alpha = 0.35f;
            Stick.gameObject.SetActive(false);
            StickArrow.gameObject.SetActive(false);

            CreateVirtualAxes();
        }

        /// <summary>
        /// Divides the stick offset in UpdateVirtualAxes; the default of 1 passes local units
        /// through unscaled.
        /// </summary>
        public int MovementRange = 1;
        public string horizontalAxisName = "Horizontal";
        // The name given to the horizontal axis for the cross platform input
        public string verticalAxisName = "Vertical";
        // The name given to the vertical axis for the cross platform input

        private Vector3 m_StartPos;
        private bool m_UseX;
        // Toggle for using the x axis
        private bool m_UseY;
        // Toggle for using the Y axis
        private CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis; // Reference to the joystick in the cross platform input
        private CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis; // Reference to the joystick in the cross platform input

        private void Start()
        {
        }

        /// <summary>
        /// Unregisters by name only the axes that CreateVirtualAxes created.
        /// </summary>
        public void DestroyVirtualAxes()
        {
            if (m_HorizontalVirtualAxis != null)
            {
                CrossPlatformInputManager.UnRegisterVirtualAxis(m_HorizontalVirtualAxis.name);
            }
            if (m_VerticalVirtualAxis != null)
            {
                CrossPlatformInputManager.UnRegisterVirtualAxis(m_VerticalVirtualAxis.name);
            }
        }

        private void UpdateVirtualAxes(Vector3 value)
        {
            // Net effect: horizontal gets value.x and vertical gets value.y, each divided by
            // MovementRange. For example, a stick at (30,-40) gives 30 and -40.
            var delta = Vector3.zero - value;
            delta.y = -delta.y;
            delta /= MovementRange;
            if (m_UseX)
            {
                m_HorizontalVirtualAxis.Update(-delta.x);
            }

            if (m_UseY)
            {
                m_VerticalVirtualAxis.Update(delta.y);
            }
            /////update arrow
            var v = new Vector3(value.x, value.y, 0);

            // Angle returns an unsigned 0–180, so when y is negative it becomes 360 minus theta,
            // covering the full 0–360 from +x. For example, (0,-1) gives 270, then 180 after the
            // 90 offset, which makes straight up zero rotation.
            var theta = Vector3.Angle(new Vector3(1, 0, 0), v);
            if (v.y < 0)
            {
                theta = 180 + (180 - theta);
            }
            StickArrow.localRotation = Quaternion.Euler(0, 0, theta - 90);
        }

        private void CreateVirtualAxes()
        {
            // Both enables both axes.
            m_UseX = (axesToUse == Joystick.AxisOption.OnlyHorizontal || axesToUse == Joystick.AxisOption.Both);
            m_UseY = (axesToUse == Joystick.AxisOption.OnlyVertical || axesToUse == Joystick.AxisOption.Both);

            if (m_UseX)
            {
                m_HorizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(horizontalAxisName);
                CrossPlatformInputManager.RegisterVirtualAxis(m_HorizontalVirtualAxis);
            }
            if (m_UseY)
            {
                m_VerticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(verticalAxisName);
                CrossPlatformInputManager.RegisterVirtualAxis(m_VerticalVirtualAxis);
            }
        }

        #region show and hide

        private void ShowStick()
        {
            inputContainer.alpha = 1f;
            StickArrow.gameObject.SetActive(true);
        }

        private void HideStick()
        {
            inputContainer.alpha = 0.35f;
            Stick.localPosition = Vector3.zero;
            StickBG.localPosition = Vector3.zero;
            StickArrow.gameObject.SetActive(false);
        }

        #endregion show and hide

        private void OnPress(bool state)
        {
            if (state)//按下状态
            {
                // The touch is stored before the VoidRange check, so Update tracks it even when
                // the widget stays dim.
                curTouch = UICamera.currentTouch;
                var distance = Vector3.Distance(curTouch.pos, StickBG.position);

                //too near no max change
                if (distance <= VoidRange)
                {
                    return;
                }
                //show stick and arrow
                ShowStick();
            }
            else
            {
                //释放状态
                curTouch = null;
                // HideStick restores alpha and positions, then zero is sent so the axes stop
                // reporting movement after release.
                HideStick();
                Stick.localPosition = Vector3.zero;
                //update virtual axes
                UpdateVirtualAxes(Vector3.zero);
            }
        }

        // Update is called once per frame
        private void Update()
        {
            if (curTouch != null)
            {
                //方式2：根据点击和拖动，移动摇杆,支持当前相机预览的模型UI层
                var touchPoint = curTouch.pos;
                // Converts the screen touch position to world space with NGUI's current camera, so
                // it can be clamped against StickBG.position.
                var point = UICamera.currentCamera.ScreenToWorldPoint(touchPoint);

                Stick.position = UIUtil.ClampPoint(StickBG.position, point, StickRange);

                //update virtual axes
                UpdateVirtualAxes(Stick.localPosition);
            }

            //if pc event
            if (Input.GetMouseButton(0))
            {
                //touch ui is the highest priority
                return;
            }

            //key sudo-joystick
            if (m_UseY && Input.GetKey(KeyCode.W))
            {
                m_VerticalVirtualAxis.Update(1);
            }
            else if (m_UseY && Input.GetKey(KeyCode.S))
            {
                m_VerticalVirtualAxis.Update(-1);
            }
            else if (m_UseY)
            {
                m_VerticalVirtualAxis.Update(0);
            }

            if (m_UseX && Input.GetKey(KeyCode.A))
            {
                m_HorizontalVirtualAxis.Update(-1);
            }
            else if (m_UseX && Input.GetKey(KeyCode.D))
            {
                m_HorizontalVirtualAxis.Update(1);
            }
            else if (m_UseX)
            {
                m_HorizontalVirtualAxis.Update(0);
            }
        }
    }
}
