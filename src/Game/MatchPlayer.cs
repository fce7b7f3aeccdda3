/*
 * Represents one match participant as a Unity component. It turns queued server movement and
 * animation events into smoothed transform motion and Animator states, and for the local player it
 * samples input and sends it to the server. CreatePlayer builds the GameObject under the match
 * container and calls init, which allocates the two event queues and a pending body child;
 * ModelLoaded later makes that body active and supplies the Animator. UpdateEvent drains the
 * queues at a paced rate into the motion plan and into pending animation requests. UpdateAnimation
 * consumes those requests and places the transform from the plan's prediction, with -1 marking
 * that no request is pending.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using GCore;
using RennoTro;
using message;
using UnityEngine.Rendering;

namespace Game
{
    [CustomLuaClass]
    public class MatchPlayer : MonoBehaviour, IEntity, IPlayer
    {
        public static readonly int BASE_LAYER = 0; //animator层，0为全身，1为上半身

        public static readonly int UPPER_LAYER = 1;

        public ulong ID { get; private set; }

        public int PlayerID { get; private set; }

        public PlayerPos PlayerPos { get; private set; }

        public PlayerAvatarData AvatarData;

        /// <summary>
        /// Stays null until ModelLoaded assigns it, and UpdateAnimation returns early while it is
        /// null.
        /// </summary>
        public Animator animator
        {
            get { return _animator; }
            set { _animator = value; }
        }
        private Animator _animator;

        public string Name { get; private set; }

        public bool IsAI { get; private set; }

        /// <summary>
        /// Reads straight from the UserControl that init creates, so it is only usable after
        /// CreatePlayer has run.
        /// </summary>
        public float[] UserControlRawDataCache
        {
            get { return _userControl.RawDataCache; }
            private set { }
        }

        /// <summary>
        /// These are the key codes polled each frame in UpdateController; a press or release of any
        /// of them sends its own input message.
        /// </summary>
        private static readonly int[] KEY_LIST = new int[] { 2, 3, 4, 5 };

        private int _currentAnimation = -1;  //animator的动作

        /// <summary>
        /// Holds the base-layer animation id waiting for UpdateAnimation, where -1 means none.
        /// UpdateEvent sets it from the motion type or from an animation event, and Reset sets it
        /// to 9000.
        /// </summary>
        private int _pendingAnimationRequest;

        /// <summary>
        /// Holds the server timestamp in milliseconds of the last consumed movement event, which is
        /// divided by 1000 to get seconds. A value of 0 makes UpdateEvent treat the next event as
        /// the first one.
        /// </summary>
        private int _lastMovementTimestamp = 0;  //上一次更新的时间，用来检测是否丢包

        /// <summary>
        /// UpdateEvent consumes no movement event while the match timer is more than 0.01 s before
        /// this game time.
        /// </summary>
        private float _nextRetrieveEventTimestamp = 0.0f;

        /// <summary>
        /// Copied into Animator.speed on every UpdateAnimation call; it comes from anim_speed when
        /// that is positive and is 1 otherwise.
        /// </summary>
        private float _animatorSpeed = 1.0f;

        private int _currentUpperAnimation = -1; //上身animator的动作

        /// <summary>
        /// Positive values play on UPPER_LAYER at full weight; any other value makes
        /// UpdateAnimation park the upper layer on 9000 with weight 0.
        /// </summary>
        private int _pendingUpperAnimationRequest;

        /// <summary>
        /// Filled by the motion plan's prediction each frame; its velocity feeds GetVelocity and
        /// the Animator blend parameters.
        /// </summary>
        private SpatialAttributes _phyxAttribute;   //用来记录物理状态

        /// <summary>
        /// Created lazily by the first updateMotionPlane call, so until then UpdateAnimation leaves
        /// the transform untouched.
        /// </summary>
        private MotionPlan _motionPlan;  //运动控制器

        private UserControl _userControl;

        /// <summary>
        /// Holds the body that is currently in use, replaced and destroyed only in ModelLoaded.
        /// </summary>
        private GameObject _body;

        /// <summary>
        /// Holds a freshly built body waiting for ModelLoaded; updateBody destroys any earlier one
        /// still waiting.
        /// </summary>
        private GameObject _body2;

        /// <summary>
        /// SetMovementEvent fills this queue and UpdateEvent drains it in arrival order.
        /// </summary>
        private Queue<MovementEvent> _cachedMovementEvent;

        /// <summary>
        /// PlayAction fills this queue; UpdateEvent dequeues only entries stamped at or before the
        /// movement event it just applied.
        /// </summary>
        private Queue<AnimationEvent> _cachedAnimationEvent;

        /// <summary>
        /// Caches the spine bone that CenterPos looks up by path.
        /// </summary>
        private Transform _spin = null;

        /// <summary>
        /// 根据信息创建player
        /// </summary>
        public static MatchPlayer CreatePlayer(ulong id, int playerId, int pos, string name, bool isAI, PlayerAvatarData data)
        {
            // The properties are assigned before init because init calls updateBody, which names
            // the body after PlayerID and looks up this MatchPlayer component on the player.
            GameObject player = new UnityEngine.GameObject(playerId.ToString());
            GameObject go = GameStarter.instance.GetMatchContainer();
            player.transform.parent = go.transform;
            var comp = player.AddComponent<MatchPlayer>();
            comp.ID = id;
            comp.IsAI = isAI;
            comp.PlayerID = playerId;
            comp.PlayerPos = (PlayerPos)pos;
            comp.Name = name;
            comp.AvatarData = data;
            comp.init();

            return comp;
        }

        /// <summary>
        /// Builds a child named "body" at the player's local origin that carries MatchAvatarPlayer
        /// and PlayerRootmotion. The player must already have a MatchPlayer component, or Init
        /// receives null.
        /// </summary>
        public static GameObject CreatePlayerBody(int pos, int playerId, GameObject player)
        {
            GameObject body = new UnityEngine.GameObject(playerId.ToString());
            body.AddComponent<MatchAvatarPlayer>().Init(player.GetComponent<MatchPlayer>(), null);
            body.name = "body";
            body.AddComponent<PlayerRootmotion>();
            body.transform.parent = player.transform;
            body.transform.localPosition = Vector3.zero;
            body.transform.localRotation = Quaternion.identity;
            return body;
        }

        /// <summary>
        /// Adds skin, blur, effect and OutMatchPlayer components; AddComponent does not check for
        /// existing ones, so a second call adds duplicates.
        /// </summary>
        public void LateInit()
        {
            gameObject.AddComponent<PlayerSkin>();
            gameObject.AddComponent<PlayerBlur>();
            this.gameObject.AddComponent<MatchPlayerEffect>();
            this.gameObject.AddComponent<OutMatchPlayer>().Init();
        }

        /// <summary>
        /// Snaps the motion plan to the current transform with zero velocity and zero duration,
        /// empties both queues and restarts pacing. It then requests 9000 on both layers, and
        /// setting the current ids to -1 makes the next UpdateAnimation crossfade even if 9000 was
        /// already playing. Requires init to have run, since the queues are created there.
        /// </summary>
        public void Reset()
        {
            _cachedMovementEvent.Clear();
            updateMotionPlane(new TimeAbs(EvveMex.TSingleton<MatchTimer>.Instance.LastGameTime), this.transform.position, this.transform.forward, Vector3.zero, 0);
            _cachedAnimationEvent.Clear();
            _nextRetrieveEventTimestamp = 0.0f;
            _lastMovementTimestamp = 0;
            _pendingAnimationRequest = 9000;
            _currentAnimation = -1;

            _pendingUpperAnimationRequest = 9000;
            _currentUpperAnimation = -1;
        }

        /// <summary>
        /// 进入射门删除
        /// </summary>
        public void ClearEvent()
        {
            // Unlike Reset, this leaves the motion plan and the pending animation requests alone.
            // Zeroing _lastMovementTimestamp makes the next UpdateEvent use ping 0 and a duration
            // taken from the sync interval.
            _cachedMovementEvent.Clear();
            _cachedAnimationEvent.Clear();
            _nextRetrieveEventTimestamp = 0.0f;
            _lastMovementTimestamp = 0;
        }

        private void updateBody()
        {
            // SetActive(false) hides the old pending body at once, since Object.Destroy only
            // completes at the end of the frame.
            if (_body2 != null)
            {
                _body2.SetActive(false);
                UnityEngine.Object.Destroy(_body2);
            }

            _body2 = MatchPlayer.CreatePlayerBody((int)this.PlayerPos, PlayerID, gameObject);
        }

        /// <summary>
        /// Promotes the pending body to the active one and destroys the previous active body. If no
        /// body is pending, _body becomes null.
        /// </summary>
        public void ModelLoaded(Animator animator)
        {
            if (_body != null)
            {
                _body.SetActive(false);
                UnityEngine.Object.Destroy(_body);
            }

            this.animator = animator;
            _body = _body2;
            _body2 = null;
        }

        //旧的事件数据，在sim openframe中触发
        public int UpdateEvent(float gameTime, float deltaTime)
        {
            // Every path returns 0, and an empty queue leaves all pacing state unchanged.
            if (_cachedMovementEvent.Count == 0)
            {
                return 0;
            }

            if (EvveMex.TSingleton<MatchTimer>.Instance.LastGameTime < _nextRetrieveEventTimestamp - 0.01f)
            {
                return 0;
            }

            // A backlog of more than 50 events is dropped entirely, and pacing restarts as at
            // match start instead of fast-forwarding through it.
            if (_cachedMovementEvent.Count > 50)
            {
                _cachedMovementEvent.Clear();
                _cachedAnimationEvent.Clear();
                _nextRetrieveEventTimestamp = 0.0f;
                _lastMovementTimestamp = 0;
                return 0;
            }

            MovementEvent movementEvent = null;
            float duration = 0.0f;

            int ping = Singleton<GameData>.Instance.ServerPing; //平均ping
            if (_lastMovementTimestamp == 0)//刚进入比赛时为0
            {
                ping = 0;
            }
            else
            {
                // Capped at 400 ms so that a ping spike cannot demand a large buffer.
                ping = Mathf.Min(ping, 400);
            }

            int minCachedCount = ping / EvveMex.TSingleton<MatchTimer>.Instance.ServerSyncInterval; //ping值转换为索引，在这500ms事件中播放多少个动作，决定数组应该保持多少数据，确保该值至少是1
            // For example, ping 250 with an interval of 100 gives 2 by integer division, while
            // ping 0 gives 0 and is raised to 1.
            if (minCachedCount <= 1)
            {
                minCachedCount = 1;
            }

            int processCount = 1;
            if (_cachedMovementEvent.Count > minCachedCount)
            {
                // Consumes half of the excess over the buffer minimum, rounded and at least 1.
                // With 10 queued and a minimum of 4, RoundToInt(3) dequeues 3.
                processCount = Mathf.Max(Mathf.RoundToInt((_cachedMovementEvent.Count - minCachedCount) * 0.5f), 1);
            }


            // Only the last event of the batch is applied, so the player skips the earlier ones
            // and jumps ahead to catch up.
            for (int i = 0; i < processCount; i++)
            {
                movementEvent = _cachedMovementEvent.Dequeue();
            }

            // With no previous timestamp, the duration is the sync interval times processCount;
            // otherwise it is the millisecond gap between server timestamps, in seconds.
            if (_lastMovementTimestamp == 0)
            {
                duration = EvveMex.TSingleton<MatchTimer>.Instance.ServerSyncInterval * processCount / 1000.0f;
            }
            else
            {
                duration = (movementEvent.timestamp - _lastMovementTimestamp) / 1000.0f;
            }


            // While the backlog stays above the minimum, the next fetch comes after 80% of the
            // duration, which drains the backlog faster.
            if (_cachedMovementEvent.Count > minCachedCount)
            {
                _nextRetrieveEventTimestamp = EvveMex.TSingleton<MatchTimer>.Instance.LastGameTime + duration * 0.8f;
            }
            else
            {
                _nextRetrieveEventTimestamp = EvveMex.TSingleton<MatchTimer>.Instance.LastGameTime + duration;
            }

            _lastMovementTimestamp = movementEvent.timestamp;

            // Segment 0 of the plan runs from the current transform to the event's position,
            // facing and velocity over the duration. Fixed-point fields go through
            // Protocal.Int2Float, and the height is fixed at 0.
            updateMotionPlane(new TimeAbs(
                                EvveMex.TSingleton<MatchTimer>.Instance.LastGameTime),
                                new Vector3(Protocal.Int2Float(movementEvent.data.pos_x), 0.0f, Protocal.Int2Float(movementEvent.data.pox_z)),
                                MathUnity.AngleToVector2D(Protocal.Int2Float(movementEvent.data.angle)),
                                new Vector3(Protocal.Int2Float(movementEvent.data.vel_x), 0.0f, Protocal.Int2Float(movementEvent.data.vel_z)), duration);

            // The motion type picks a base animation only when no request is pending. Action keeps
            // the current animation unless none has played yet.
            if (_pendingAnimationRequest < 0)
            {
                switch (movementEvent.data.motion_type)
                {
                    case MotionType.LinearMove:
                        _pendingAnimationRequest = 9000;
                        this._animatorSpeed = 1.0f;
                        break;
                    case MotionType.LockMove:
                        _pendingAnimationRequest = 9001;
                        this._animatorSpeed = 1.0f;
                        break;
                    case MotionType.GKHoldingBallMove:
                        _pendingAnimationRequest = 9002;
                        this._animatorSpeed = 1.0f;
                        break;
                    case MotionType.Action:
                        if (_currentAnimation < 0)
                        {
                            _pendingAnimationRequest = 9000;
                            this._animatorSpeed = 1.0f;
                        }
                        break;
                }
            }

            AnimationEvent animationEvent = null;
            // Keeps the latest animation event stamped at or before the applied movement event and
            // discards older ones. Later events stay queued for a future movement event, and a
            // kept event overrides the motion-type choice above.
            while (true)
            {
                if (_cachedAnimationEvent.Count == 0)
                {
                    break;
                }
                AnimationEvent nextAnimationEvent = _cachedAnimationEvent.Peek();
                if (nextAnimationEvent.timestamp > movementEvent.timestamp)
                {
                    break;
                }
                animationEvent = _cachedAnimationEvent.Dequeue();
            }

            if (animationEvent != null)
            {
                _pendingAnimationRequest = animationEvent.data.anim_id;
                // An anim_speed of 0 or less means the default speed 1.
                if (animationEvent.data.anim_speed > 0)
                {
                    this._animatorSpeed = Protocal.Int2Float(animationEvent.data.anim_speed);
                }
                else
                {
                    this._animatorSpeed = 1.0f;
                }
            }

            // The upper-body request is replaced on every consumed event, so a zero type clears an
            // upper animation requested earlier.
            if (movementEvent.data.upper_motion_type > 0)
            {
                this._pendingUpperAnimationRequest = movementEvent.data.upper_motion_type;
            }
            else
            {
                this._pendingUpperAnimationRequest = -1;
            }
            return 0;
        }
        //控制操作的帧更新
        public int UpdateController(float gameTime, float deltaTime)
        {
            // Only the instance whose ID matches MatchData's SelfPlayer id reads input; all others
            // return at once.
            if (ID != Singleton<MatchData>.Instance.SelfPlayer.id)
            {
                return 0;
            }

            // This must run before the just-pressed and just-released queries so that they see
            // this frame's input.
            _userControl.Update(gameTime, deltaTime);
            bool userControlTriggered = false;

            // The direction is relative to the match camera; its x and z are sent as the message's
            // x and y.
            Vector3 userDirection = _userControl.GetShiftedDirectionWithCamera(Singleton<MatchCameraManager>.Instance.MatchCamera);
            // Each key edge sends its own message carrying DOWN or UP and the current direction,
            // and suppresses the periodic sample below for this frame.
            for (int i = 0; i < KEY_LIST.Length; ++i)
            {
                if (_userControl.IsButtonJustPressed(KEY_LIST[i]))
                {
                    userControlTriggered = true;
                    m_userinput_tos req = new m_userinput_tos();
                    req.direction = new p_vector2();
                    req.direction.x = userDirection.x;
                    req.direction.y = userDirection.z;
                    req.key = KEY_LIST[i];
                    req.key_state = KeyState.DOWN;

                    EvveMex.TSingleton<NetManager>.Instance.Send(4, req);
                }
                else if (_userControl.IsButtonJustReleased(KEY_LIST[i]))
                {
                    userControlTriggered = true;
                    m_userinput_tos req = new m_userinput_tos();
                    req.direction = new p_vector2();
                    req.direction.x = userDirection.x;
                    req.direction.y = userDirection.z;
                    req.key = KEY_LIST[i];
                    req.key_state = KeyState.UP;

                    EvveMex.TSingleton<NetManager>.Instance.Send(4, req);
                }
            }

            // The periodic sample, with key 0, is sent only in frames with no key edge. Afterwards
            // the static ControlChanged flag is cleared and the next sample time is scheduled.
            if (!userControlTriggered)
            {
                //按键未改变的情况下，每个50ms发送一次操作数据
                if (_userControl.IsSampleTimeExpired(gameTime))
                {
                    m_userinput_tos req = new m_userinput_tos();
                    req.direction = new p_vector2();
                    req.direction.x = userDirection.x;
                    req.direction.y = userDirection.z;
                    req.key = 0;//没有按键则key设为0，服务器最后一次转向为最新的转向
                    EvveMex.TSingleton<NetManager>.Instance.Send(4, req);
                    UserControl.ControlChanged = false;
                    _userControl.UpdateNextSampleTime(gameTime);
                }
            }

            return 0;
        }

        public void SetMovementEvent(MovementEvent v)
        {
            // Only queues the event; UpdateEvent's duration math treats arrival order as timestamp
            // order.
            _cachedMovementEvent.Enqueue(v);
        }

        public void PlayAction(AnimationEvent v)
        {
            // Nothing plays here. The event waits until UpdateEvent applies a movement event with
            // an equal or later timestamp.
            _cachedAnimationEvent.Enqueue(v);
        }

        public int UpdateAnimation(float gameTime, float deltaTime)
        {
            // Until ModelLoaded supplies an Animator, nothing runs here, including transform
            // placement from the motion plan.
            if (this._animator == null)
            {
                return 0;
            }
            _animator.speed = _animatorSpeed;

            if (_pendingAnimationRequest >= 0)
            {

                bool needUpdateAnimator = false;
                // A looping animation that is already playing is left alone, but a non-looping one
                // restarts even when the same id is requested again.
                if (_currentAnimation != _pendingAnimationRequest || !AnimationLoopingInfo.IsLooping(_currentAnimation))
                {
                    needUpdateAnimator = true;
                }

                if (needUpdateAnimator)
                {
                    _currentAnimation = _pendingAnimationRequest;

                    // Animator state names are the numeric ids as strings; the fade lasts 0.15 s
                    // and starts at normalized time 0.
                    _animator.CrossFade(_pendingAnimationRequest.ToString(), 0.15f, BASE_LAYER, 0.0f);

                    HandleAnimationStart(_pendingAnimationRequest);

                }

                // The request is consumed whether or not a crossfade happened.
                _pendingAnimationRequest = -1;
            }

            // The upper-layer request is not reset here, so a positive one keeps the layer at
            // weight 1 on every frame until UpdateEvent replaces it.
            if (_pendingUpperAnimationRequest > 0)
            {
                bool needUpdateAnimator = false;
                if (_currentUpperAnimation != _pendingUpperAnimationRequest)
                {
                    needUpdateAnimator = true;
                }

                if (needUpdateAnimator)
                {
                    _currentUpperAnimation = _pendingUpperAnimationRequest;
                    _animator.CrossFade(_pendingUpperAnimationRequest.ToString(), 0.15f, UPPER_LAYER, 0.0f);
                }

                _animator.SetLayerWeight(UPPER_LAYER, 1.0f);
            }
            else
            {
                bool needUpdateAnimator = false;
                // With no upper request, the layer is parked on 9000 at weight 0 so that only the
                // base layer shows.
                if (_currentUpperAnimation != 9000 || !AnimationLoopingInfo.IsLooping(_currentUpperAnimation))
                {
                    needUpdateAnimator = true;
                }

                if (needUpdateAnimator)
                {
                    _currentUpperAnimation = 9000;
                    _animator.CrossFade(9000.ToString(), 0.15f, UPPER_LAYER, 0.0f);
                }

                _animator.SetLayerWeight(UPPER_LAYER, 0f);
            }

            if (_motionPlan != null)
            {
                // The transform follows the plan's prediction at gameTime on every frame, and
                // _phyxAttribute keeps the velocity for the parameters below.
                _motionPlan.PredictMotion(out _phyxAttribute, new TimeAbs(gameTime));


                this.transform.position = _phyxAttribute.position;
                this.transform.forward = _phyxAttribute.facing;
            }

            // The blend parameters depend on the base animation: 9000 uses speed divided by 7,
            // 9001 uses local forward and right velocity divided by 2, and 9002 uses speed divided
            // by 2. For example, a speed of 3.5 in 9000 gives Speed 0.5.
            if (_currentAnimation == 9000)
            {
                if (_animator.isInitialized)
                {
                    _animator.SetFloat("Speed", _phyxAttribute.velocity.magnitude / 7.0f);
                }
            }
            else if (_currentAnimation == 9001)
            {
                if (_animator.isInitialized)
                {
                    Vector3 localVelocity = this.transform.worldToLocalMatrix.MultiplyVector(_phyxAttribute.velocity);
                    _animator.SetFloat("ForwardSpeed", localVelocity.z / 2.0f);
                    _animator.SetFloat("RightSpeed", localVelocity.x / 2.0f);
                }
            }
            else if (_currentAnimation == 9002)
            {
                if (_animator.isInitialized)
                {
                    _animator.SetFloat("Speed", _phyxAttribute.velocity.magnitude / 2.0f);
                }
            }
            return 0;
        }

        private void init()
        {
            // The queues must exist before SetMovementEvent, UpdateEvent, ClearEvent or Reset run,
            // and the -1 requests keep anything from playing until the first event arrives.
            _lastMovementTimestamp = 0;
            _nextRetrieveEventTimestamp = 0.0f;

            _motionPlan = null;
            _phyxAttribute = new SpatialAttributes();
            _userControl = new UserControl();

            _cachedMovementEvent = new Queue<MovementEvent>();
            _cachedAnimationEvent = new Queue<AnimationEvent>();

            _pendingAnimationRequest = -1;
            _pendingUpperAnimationRequest = -1;


            updateBody();
        }

        private void updateMotionPlane(TimeAbs startGameTime, Vector3 pos, Vector3 facing, Vector3 velocity, float duration)
        {
            // The first call creates a LINEAR_LERP plan from the given values. Later calls reuse
            // the plan and start segment 0 at the current transform and predicted velocity, so
            // motion continues from where the player is. Both branches then set the segment's
            // duration.
            if (this._motionPlan == null)
            {
                this._motionPlan = EvveMex.TSingleton<MotionPlanner>.Instance.GetLocomotionPlan(startGameTime, this, MotionTypeConst.MotionType.LINEAR_LERP, pos, facing, velocity);
            }
            else
            {
                this._motionPlan.SetStartGameTime(startGameTime);
                this._motionPlan.GetMotion(0).SetStartSpatialAttribute(this.GetPosition(), this.GetFacing(), this.GetVelocity());
                this._motionPlan.GetMotion(0).SetEndSpatialAttribute(pos, facing, velocity);
            }

            this._motionPlan.GetMotion(0).SetDuration(duration);
        }

        public UnityEngine.Vector3 GetPosition()
        {
            return this.transform.position;
        }

        public UnityEngine.Vector3 GetFacing()
        {
            return this.transform.forward;
        }

        public UnityEngine.Vector3 GetVelocity()
        {
            return _phyxAttribute.velocity;
        }

        /// <summary>
        /// This limit and the three below it each return 0 regardless of input.
        /// </summary>
        public float GetMaxSpeedWhileTurning(float turningAngle)
        {
            return 0;
        }

        public float GetMaxAcceleration(float speed)
        {
            return 0;
        }

        public float GetMaxTurningAngularSpeed(float speed)
        {
            return 0;
        }

        public float GetMaxDeacceleration(float speed)
        {
            return 0;
        }

        public void SetInfo(ulong id, string name, PlayerPos pos, bool isAI, PlayerAvatarData data)
        {
            // PlayerID is not changed here. A new pending body is built, and it replaces the
            // active one only when ModelLoaded runs.
            this.ID = id;
            this.Name = name;
            this.IsAI = isAI;
            this.PlayerPos = pos;
            this.AvatarData = data;

            updateBody();
            // Calls UpdatePlayerInfo on every component of this GameObject that defines it, and
            // does not fail when none does.
            SendMessage("UpdatePlayerInfo", SendMessageOptions.DontRequireReceiver);
        }


        //动做开始事件
        private void HandleAnimationStart(int animId)
        {
            // UpdateAnimation calls this only when it actually crossfades the base layer, passing
            // the player in val0 and the animation id in val1.
            MatchEventData eventData = new MatchEventData();
            eventData.val0 = PlayerID;
            eventData.val1 = animId;
            Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.AnimationChange, eventData);
        }

        public Vector3 CenterPos
        {
            get
            {
                // The spine bone is found by path under the body and cached. While it is missing,
                // the lookup repeats on each call and the root position at height 0.6 is returned.
                if (_spin == null)
                {
                    _spin = transform.Find("body/Bip001/Bip001 Pelvis/Bip001 Spine");
                }

                if (_spin == null)
                {
                    return new Vector3(transform.position.x, 0.6f, transform.position.z);
                }

                return _spin.position;
            }
        }
    }
}
