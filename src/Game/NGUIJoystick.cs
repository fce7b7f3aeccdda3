/*
 * Turns a touch on the left side of the screen into values for two virtual axes registered with
 * CrossPlatformInputManager, and uses the W, A, S and D keys in frames with no touch. Awake finds
 * the Stick and JoyStickBg children and registers the axes. Start hides SafeArea and builds
 * SafeRect from its position. A new touch places the background at the touch point, clamped into
 * SafeRect, and later moves shift only the Stick; UpdateVirtualAxes then reports the Stick's
 * offset from the background. One finger owns the stick at a time through curTouchID, and
 * HideStick returns everything to the centre and zero.
 */
using UnityEngine;

namespace Game
{
    public class NGUIJoystick : MonoBehaviour
    {
        /// <summary>
        /// Passed to UIUtil.ClampPoint together with the background position whenever the owning
        /// finger moves.
        /// </summary>
        public float StickRange = 68;
        /// <summary>
        /// Divides the stick offset in UpdateVirtualAxes; with 1 the world-space offset reaches the
        /// axes unchanged.
        /// </summary>
        public int MovementRange = 1;
        public UnityStandardAssets.CrossPlatformInput.Joystick.AxisOption axesToUse = UnityStandardAssets.CrossPlatformInput.Joystick.AxisOption.Both; // The options for the axes that the still will use
        public string horizontalAxisName = "Horizontal"; // The name given to the horizontal axis for the cross platform input
        public string verticalAxisName = "Vertical"; // The name given to the vertical axis for the cross platform input
        /// <summary>
        /// Width and height of SafeRect, measured from the SafeArea position.
        /// </summary>
        private float SafeRange = 270;

        bool m_UseX; // Toggle for using the x axis
        bool m_UseY; // Toggle for using the Y axis
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis; // Reference to the joystick in the cross platform input
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis; // Reference to the joystick in the cross platform input

        private Vector3 SafePos;

        /// <summary>
        /// Area that holds the background's centre when a touch begins; it is built once in Start.
        /// </summary>
        private Rect SafeRect;

        private Transform Stick;
        private Transform StickBG;
        private UIWidget inputContainer;

        public static Rect MVRect= new Rect();

        private void Awake()
        {
            Stick = transform.Find("Stick");
            StickBG = transform.Find("JoyStickBg");
            inputContainer = GetComponent<UIWidget>();
            // Starts dimmed at 0.35 alpha; ShowStick raises it to 1 while a finger holds the
            // stick.
            inputContainer.alpha = 0.35f;
            // Runs in Awake, so axesToUse and the axis names must be set before the component
            // wakes; later changes do not re-register axes.
            CreateVirtualAxes();
        }

        private void Start()
        {
            // SafeArea is hidden here, but its world position is still read below to anchor
            // SafeRect.
            transform.Find("SafeArea").gameObject.SetActive(false);
            Stick.transform.localPosition = Vector3.zero;
            SafePos = transform.Find("SafeArea").position;
            SafeRect = new Rect(SafePos.x, SafePos.y, SafeRange, SafeRange);
        }
        /// <summary>
        /// Unregisters by name only the axes that CreateVirtualAxes made; an axis left null because
        /// its direction is unused is skipped.
        /// </summary>
        public void DestroyVirtualAxes()
        {
            // remove the joysticks from the cross platform input
            if (m_HorizontalVirtualAxis != null)
            {
                UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis(m_HorizontalVirtualAxis.name);
            }
            if (m_VerticalVirtualAxis != null)
            {
                UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis(m_VerticalVirtualAxis.name);
            }
        }

        /// <summary>
        /// Disabling releases the stick, so the axes drop to zero and no finger stays claimed.
        /// </summary>
        private void OnDisable()
        {
            HideStick();
        }

        public void Reset()
        {
            HideStick();
        }
        private void UpdateVirtualAxes()
        {
            // Raised on every call, including the zeroing done by HideStick.
            UserControl.ControlChanged = true;
            // Both axes get the Stick's position minus the background's: y is negated here and x
            // at its Update call. Example: Stick 0.2 right of and 0.1 above the background gives
            // horizontal 0.2 and vertical 0.1 with MovementRange 1.
            var value = (StickBG.position - Stick.position);
            value.y = -value.y;
            value /= MovementRange;

            if (m_UseX)
            {
                m_HorizontalVirtualAxis.Update(-value.x);
            }

            if (m_UseY)
            {
                m_VerticalVirtualAxis.Update(value.y);
            }
        }

        private void CreateVirtualAxes()
        {
            // set axes to use
            m_UseX = (axesToUse == UnityStandardAssets.CrossPlatformInput.Joystick.AxisOption.Both || axesToUse == UnityStandardAssets.CrossPlatformInput.Joystick.AxisOption.OnlyHorizontal);
            // Both sets the two flags, while OnlyHorizontal or OnlyVertical sets one; every later
            // use of an axis is guarded by its flag because the other axis stays null.
            m_UseY = (axesToUse == UnityStandardAssets.CrossPlatformInput.Joystick.AxisOption.Both || axesToUse == UnityStandardAssets.CrossPlatformInput.Joystick.AxisOption.OnlyVertical);

            // create new axes based on axes to use
            if (m_UseX)
            {
                m_HorizontalVirtualAxis = new UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.VirtualAxis(horizontalAxisName);
                UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.RegisterVirtualAxis(m_HorizontalVirtualAxis);
            }
            if (m_UseY)
            {
                m_VerticalVirtualAxis = new UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.VirtualAxis(verticalAxisName);
                UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.RegisterVirtualAxis(m_VerticalVirtualAxis);
            }
        }

        private void ShowStick()
        {
            inputContainer.alpha = 1;
        }

        private void HideStick()
        {
            inputContainer.alpha = 0.35f;
            // Stick and background go back to the centre, so the UpdateVirtualAxes call below
            // computes a zero offset.
            Stick.localPosition = Vector3.zero;
            StickBG.localPosition = Vector3.zero;
            curTouchID = -1;
            UpdateVirtualAxes();
        }

        private void Update()
        {
            // Touch input takes priority; keys are read only in frames with no touch at all.
            if (UnityEngine.Input.touchCount > 0)
            {
                HandleTouches();
            }
            else
            {
                HandleKey();
            }
        }

        /// <summary>
        /// Set while a key holds an axis, so a release sends a single 0 instead of updating every
        /// frame; lasth tracks the vertical axis and lastv the horizontal one.
        /// </summary>
        int lasth;
        int lastv;

        private void HandleKey()
        {
            // W wins over S when both are held, and A wins over D in the same way below.
            if (m_UseY && UnityEngine.Input.GetKey(KeyCode.W))
            {
                UserControl.ControlChanged = true;
                lasth = 1;
                m_VerticalVirtualAxis.Update(1);
            }
            else if (m_UseY && UnityEngine.Input.GetKey(KeyCode.S))
            {
                UserControl.ControlChanged = true;
                lasth = 1;
                m_VerticalVirtualAxis.Update(-1);
            }
            else if (m_UseY && lasth != 0)
            {
                UserControl.ControlChanged = true;
                lasth = 0;
                m_VerticalVirtualAxis.Update(0);
            }
            if (m_UseX && UnityEngine.Input.GetKey(KeyCode.A))
            {
                UserControl.ControlChanged = true;
                lastv = 1;
                m_HorizontalVirtualAxis.Update(-1);
            }
            else if (m_UseX && UnityEngine.Input.GetKey(KeyCode.D))
            {
                UserControl.ControlChanged = true;
                lastv = 1;
                m_HorizontalVirtualAxis.Update(1);
            }
            else if (m_UseX && lastv != 0)
            {
                UserControl.ControlChanged = true;
                lastv = 0;
                m_HorizontalVirtualAxis.Update(0);
            }

        }

        private void HandleTouches()
        {
            if (UnityEngine.Input.touchCount > 0)
            {
                // The first handler that returns true ends the scan for this frame; Stationary
                // touches are not handled.
                foreach (UnityEngine.Touch t in UnityEngine.Input.touches)
                {
                    if (t.phase == UnityEngine.TouchPhase.Began)
                    {
                        if (HandleTouchDown(t))
                            break;
                    }
                    else if (t.phase == UnityEngine.TouchPhase.Moved)
                    {
                        if (HandleTouchMove(t))
                            break;
                    }
                    else if (t.phase == UnityEngine.TouchPhase.Ended)
                    {
                        if (HandleTouchUp(t))
                            break;
                    }
                    else if (t.phase == UnityEngine.TouchPhase.Canceled)
                    {
                        // A cancelled touch releases the stick in the same way as a lifted finger.
                        if (HandleTouchUp(t))
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// fingerId of the touch that owns the stick, or -1 when none does.
        /// </summary>
        int curTouchID = -1;
        private bool HandleTouchDown(UnityEngine.Touch t)
        {
            // Only touches in the left 55% of the screen width can take the stick; on a 1000 pixel
            // wide screen any x above 550 is ignored.
            if (t.position.x > UnityEngine.Screen.width * 0.55f)
                return false;
            Debuger.Log("onDrag Start..." + UnityEngine.Time.frameCount + "  " + t.fingerId);
            // An owner that is still among the current touches keeps the stick; an owner that
            // vanished without an Ended phase is replaced.
            if (CheckCurrentTouchExists())
                return false;
            curTouchID = t.fingerId;
            Vector3 v0 = UICamera.currentCamera.ScreenToWorldPoint(t.position);
            // Only the background is clamped into SafeRect; the Stick sits at the raw touch point,
            // so a touch outside the area starts with a non-zero offset.
            StickBG.position = AdjustStickBG(v0);
            Stick.position = v0;
            ShowStick();
            UpdateVirtualAxes();
            return true;
        }
        private bool HandleTouchUp(UnityEngine.Touch t)
        {
            // Touches from any other finger do not release the stick.
            if (curTouchID != t.fingerId)
                return false;
            UserControl.ControlChanged = true;
            Debuger.Log("onDrag End..." + UnityEngine.Time.frameCount + "  " + t.fingerId);
            
            curTouchID = -1;
            HideStick();
            UpdateVirtualAxes();
            return true;
        }
        private bool HandleTouchMove(UnityEngine.Touch t)
        {
            // With a live owner only its moves shift the Stick; any other finger returns false so
            // the scan goes on.
            if (CheckCurrentTouchExists())
            {
                if(t.fingerId == curTouchID)
                {
                    Vector3 v0 = UICamera.currentCamera.ScreenToWorldPoint(t.position);
                    Stick.position = UIUtil.ClampPoint(StickBG.position, v0, StickRange);
                    UpdateVirtualAxes();
                    return true;
                }
                return false;
            }
            // With no live owner a moving finger can claim the stick, passing the same screen-side
            // check as a new touch.
            return HandleTouchDown(t);
        }

        /// <summary>
        /// Checks curTouchID against this frame's touches, because a touch may disappear without
        /// reporting Ended or Canceled.
        /// </summary>
        private bool CheckCurrentTouchExists()
        {
            if (curTouchID == -1)
                return false;
            foreach (UnityEngine.Touch t in UnityEngine.Input.touches)
            {
                if(t.fingerId == curTouchID)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Clamps each axis separately into SafeRect; for example, with SafeRect.x = 10 and width
        /// 270, an x of 5 becomes 10 and 300 becomes 280, while z passes through unchanged.
        /// </summary>
        private UnityEngine.Vector3 AdjustStickBG(UnityEngine.Vector3 v0)
        {
            if (v0.x < SafeRect.x)
            {
                v0.x = SafeRect.x;
            }
            else if (v0.x > SafeRect.xMax)
            {
                v0.x = SafeRect.xMax;
            }
            if (v0.y < SafeRect.y)
            {
                v0.y = SafeRect.y;
            }
            else if (v0.y > SafeRect.yMax)
            {
                v0.y = SafeRect.yMax;
            }
            return v0;
        }

    }


}
