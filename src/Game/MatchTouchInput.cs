/*
 * Turns the mouse, or the first touch, into Click or Slide gestures sent through
 * GameModule.SendUserTouch while the match is Playing and the input mode is not Normal. A press
 * counts only if it starts over the "UI Root" object. Update classifies a held press once JUDETIME
 * has passed, and TouchUp picks the gesture and resets the state. All press state is static, so
 * the public Strength property can report the current press to other code.
 */
namespace Game
{
    using GCore;
    using message;
    using EvveMex;
    using UnityEngine;

    public class MatchTouchInput : MonoBehaviour
    {
        /// <summary>
        /// This is the horizontal plane y = 0 through the origin, which click rays are projected
        /// onto.
        /// </summary>
        private static Plane BallGround = new Plane(new Vector3(0f, 1f, 0f), new Vector3(0f, 0f, 0f));
        /// <summary>
        /// The mask has only bit 8 set, so the player raycast considers layer 8 colliders only.
        /// </summary>
        private static int BallerLayer = 0x100;
        private static float JUDETIME = 0.2f;
        /// <summary>
        /// The click-versus-slide threshold is a fraction of screen height: on a 1080-pixel-high
        /// screen it is 64.8 px.
        /// </summary>
        public static float MAX_CLICK_LENGTH = 0.06f;
        private GameModule gameModule;
        public static Vector2 downPos;
        private static DownPhase downPhase;
        /// <summary>
        /// TimeStrength is held seconds divided by 0.3, with no upper clamp: 0.15 s gives 0.5 and
        /// 0.6 s gives 2.0.
        /// </summary>
        private static float STRENGTH_MAX = 0.3f;
        private static float touchDownTime;
        public static Vector2 upPos;
        public static bool isDown = false;
        public static Vector2 curPos;

        private void Start()
        {
            this.gameModule = Singleton<GameModule>.Instance;
            // With an infinite press time, TimeStrength returns -1 until the first press.
            touchDownTime = float.PositiveInfinity;
        }

        private void ClickPos()
        {
            Transform transform = Singleton<MatchCameraManager>.Instance.MatchCamera.transform;
            Ray ray = Camera.main.ScreenPointToRay((Vector3)downPos);
            float enter = 0f;
            // Nothing is sent if the ray misses the ground plane (parallel to it or pointing
            // away).
            if (BallGround.Raycast(ray, out enter))
            {
                Vector3 point = ray.GetPoint(enter);
                Vector3 force = point - TSingleton<MatchPlayerManager>.Instance.SelfPlayer.transform.position;
                // The strength comes from NGUIButtonHandler and is capped at 1. Only the upper
                // bound is clamped.
                float strength = NGUIButtonHandler.Strength;
                if (strength > 1f)
                {
                    strength = 1f;
                }
                RaycastHit hit;
                // If a layer-8 collider is under the pointer, its MatchPlayer's id goes with the
                // click, that player's own effect plays and the ground ring is hidden. Otherwise
                // the id is -1 and the ground ring is shown at the hit point.
                if (Physics.Raycast(ray, out hit, 1000f, BallerLayer, QueryTriggerInteraction.Collide))
                {
                    MatchPlayer component = hit.collider.gameObject.GetComponent<MatchPlayer>();
                    this.gameModule.SendUserTouch(GestureType.Click, point, strength, component.PlayerID);
                    component.GetComponent<MatchPlayerEffect>().PlaySelectedEffect();
                    Singleton<MatchScene>.Instance.HideSelectedEffect();
                }
                else
                {
                    this.gameModule.SendUserTouch(GestureType.Click, point, strength, -1);
                    Singleton<MatchScene>.Instance.PlaySelectedEffect(point);
                }
            }
        }

        private void Slide()
        {
            Transform transform = Singleton<MatchCameraManager>.Instance.MatchCamera.transform;
            // The drag direction maps onto the camera's flattened right (screen x) and forward
            // (screen y) axes. Strength is the drag length in screen fractions, uncapped: 960 px
            // across a 1920-wide screen gives 0.5.
            Vector2 vector = upPos - downPos;
            Vector2 vector2 = new Vector2(vector.x / Screen.width, vector.y / Screen.height);
            Vector2 normalized = vector.normalized;
            Vector3 v = (MathUnity.Vector3ZeroY(transform.right) * normalized.x) + (MathUnity.Vector3ZeroY(transform.forward) * normalized.y);
            this.gameModule.SendUserTouch(GestureType.Slide, v.normalized, vector2.magnitude, -1);
        }

        public static float Strength
        {
            get
            {
                // During a slide, strength is the current drag length as a screen fraction. In
                // both other phases it is the held time.
                if (downPhase == DownPhase.Slide)
                {
                    Vector2 vector = curPos - downPos;
                    return new Vector2(vector.x / Screen.width, vector.y / Screen.height).magnitude;
                }
                if (downPhase == DownPhase.Click)
                {
                    return TimeStrength;
                }
                return TimeStrength;
            }
        }

        private static float TimeStrength
        {
            get
            {
                float num = Time.time - touchDownTime;
                // Before any press, or after a reset, touchDownTime is infinite, so num is
                // negative infinity and -1 is returned.
                if (num <= 0f)
                {
                    return -1f;
                }
                return (num / STRENGTH_MAX);
            }
        }

        private void TouchDown(Vector2 pos)
        {
            // Presses that start over any other NGUI object are ignored, so isDown stays false and
            // the matching release sends nothing.
            if (UICamera.hoveredObject.name == "UI Root")
            {
                downPhase = DownPhase.Start;
                isDown = true;
                downPos = pos;
                // Backdating by 0.01 s makes TimeStrength positive on the very frame of the press
                // instead of -1.
                touchDownTime = Time.time - 0.01f;
                Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.StrengthStart, null);
            }
        }

        private void TouchUp(Vector2 pos)
        {
            if (isDown)
            {
                isDown = false;
                upPos = pos;
                // A press already classified Slide always slides, and one classified Click always
                // clicks. A press released before 0.2 s slides only if it moved at least the
                // threshold: on a 1080-pixel screen, 80 px slides and 40 px clicks.
                if (downPhase == DownPhase.Slide || (downPhase == DownPhase.Start && (upPos - downPos).magnitude >= (Screen.height * MAX_CLICK_LENGTH)))
                {
                    this.Slide();
                }
                else
                {
                    this.ClickPos();
                }
                // This resets the positions, time and phase so the next press starts fresh, and
                // Strength goes back to -1.
                curPos = downPos = upPos;
                touchDownTime = float.PositiveInfinity;
                downPhase = DownPhase.Start;
            }
        }

        private void Update()
        {
            if (Singleton<MatchManager>.Instance.currentStatus != MatchStatus.Playing)
            {
                // Leaving Playing drops isDown, so a release after play resumes sends no gesture.
                // downPhase is not reset here.
                isDown = false;
            }
            else if (MatchData.CurrentInputMode != MatchInputMode.Normal)
            {
                curPos = Input.mousePosition;
                // Classification happens once, on the first frame at least 0.2 s after the press,
                // using the pointer's distance at that moment. After that the phase is no longer
                // Start.
                if (downPhase == DownPhase.Start)
                {
                    float num = Time.time - touchDownTime;
                    if (num >= JUDETIME)
                    {
                        if ((curPos - downPos).magnitude < (Screen.height * MAX_CLICK_LENGTH))
                        {
                            downPhase = DownPhase.Click;
                        }
                        else
                        {
                            downPhase = DownPhase.Slide;
                        }
                    }
                }
                // Mouse button edges are checked first. Touch is read only when there is no mouse
                // edge this frame, and only the first touch is used.
                if (Input.GetMouseButtonDown(0))
                {
                    this.TouchDown(Input.mousePosition);
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    this.TouchUp(Input.mousePosition);
                }
                else if (Input.touchCount > 0)
                {
                    Touch touch = Input.GetTouch(0);
                    curPos = touch.position;
                    if (touch.phase == TouchPhase.Began)
                    {
                        this.TouchDown(touch.position);
                    }
                    else if (touch.phase == TouchPhase.Ended)
                    {
                        this.TouchUp(touch.position);
                    }
                }
            }
        }

        public enum DownPhase
        {
            Start,
            Click,
            Slide
        }
    }
}
