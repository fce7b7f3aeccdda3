/*
 * Moves the match ball from server snapshots and drives its visual effects. SetMovementEvent
 * queues snapshots. Once the match timer reaches the next retrieve time, StepEvent dequeues one or
 * more of them and records a segment: the current position, velocity and timer value as the base,
 * the decoded snapshot as the target, and a duration. Step interpolates along that segment each
 * frame, keeps the ball above ground, rolls it and switches smoke and fire by speed. StartShoot,
 * ClearShoot and a delayed StopShoot swap the fire objects through the shared CurrentFire and
 * _fireCoroutine.
 */
namespace Game
{
	using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	using GCore;
	using EvveMex;

	public class Ball : MonoBehaviour
	{
		// 默认半径
		public const float defaultRadius = 0.15f;

		//--------------------------
		// 传球效果处理临时变量
		//--------------------------
		private int _lastMovementTimestamp;
		/// <summary>
		/// StepEvent consumes no new snapshot before this timer value. When _lastMovementTimestamp
		/// is 0, no snapshot has been consumed yet, so latency and duration take their
		/// first-snapshot forms.
		/// </summary>
		private float _nextRetrieveEventTimestamp;
		/// <summary>
		/// Length of the current segment; once it has elapsed, Step snaps to _targetPos.
		/// </summary>
		private float _duration;
		private float _baseGameTime;
		private Vector3 _basePos;
		private Vector3 _targetPos;
		private Vector3 _baseVelocity;
		private Vector3 _targetVelocity;
		private Vector3 _velocity;

		/// <summary>
		/// Snapshots waiting to be consumed; StepEvent flushes the queue once it holds more than
		/// 50.
		/// </summary>
		private Queue<BallMovementEvent> _cachedMovementEvent;

		private Transform _shadowTF;

		public static Ball instance { get; private set; }

		private string SMOKENAME = "Fx/ftboll_fire2";
		private string SMOKENAME0 = "Fx/ftboll_fire2_1";
		private string FIRENAME = "Fx/ftboll_fire";
		private string JQZDNAME = "Fx/ftboll_fire_3";

		private float SmokeBallMinSpeed = 6.0f;
		private float FireBallMinSpeed = 3.0f;

		private ParticleSystem BallSmoke;
		private GameObject BallFire;
		private GameObject JQZDFire;
		private GameObject CurrentFire;

		/// <summary>
		/// Pending delayed stop; non-null means a stop is already scheduled.
		/// </summary>
		private IEnumerator _fireCoroutine;

		public Vector3 Veclocity
		{
			get { return _velocity; }
		}

		public static Ball CreateBall()
		{
			// Returns null if the prefab can't be instantiated as a GameObject. The match
			// container must already exist, otherwise reading its transform throws.
			var ballObj = Instantiate(Singleton<ResMgr>.Instance.GetObj("Match/Ball")) as GameObject;
			if (ballObj == null)
				return null;

			var container = GameStarter.instance.GetMatchContainer();
			ballObj.transform.parent = container.transform;

			// The static instance points at the most recently created ball.
			instance = ballObj.AddComponent<Ball>();
			return instance;
		}

		/// <summary>
		/// The queue is built here, so snapshots can be queued before Awake runs.
		/// </summary>
		public Ball()
		{
			_velocity = Vector3.zero;
			_cachedMovementEvent = new Queue<BallMovementEvent>();
			_nextRetrieveEventTimestamp = 0.0f;
			_lastMovementTimestamp = 0;
		}

		private void Awake()
		{
			_shadowTF = transform.Find("shadow");

			//足球烟雾
			var objSmoke = Instantiate(Singleton<ResMgr>.Instance.GetObj(SMOKENAME)) as GameObject;
			BallSmoke = objSmoke.GetComponentInChildren<ParticleSystem>();

			MatchUtil.AttachEffect(transform, objSmoke, Vector3.zero);
			objSmoke.gameObject.SetActive(true);
			//足球火焰
			BallFire = Instantiate(Singleton<ResMgr>.Instance.GetObj(FIRENAME)) as GameObject;
			MatchUtil.AttachEffect(transform, BallFire, Vector3.zero);

			JQZDFire = Instantiate(Singleton<ResMgr>.Instance.GetObj(JQZDNAME)) as GameObject;
			MatchUtil.AttachEffect(transform, JQZDFire, Vector3.zero);

			// CurrentFire starts as BallFire, so ClearShoot and Step have a fire object before any
			// shot.
			CurrentFire = BallFire;

		}

		public void Reset(Vector3 pos, bool resetSpeed)
		{
			ClearShoot();

			_cachedMovementEvent.Clear();
			// The incoming height is discarded: y becomes 0 and then defaultRadius, which puts the
			// ball on the ground.
			pos.y = 0;
			pos.y = Mathf.Max(defaultRadius, pos.y);

			_targetPos = pos;
			transform.position = pos;

			// With resetSpeed false the previous velocity is kept.
			if (resetSpeed) _baseVelocity = _targetVelocity = _velocity = Vector3.zero;

			_nextRetrieveEventTimestamp = 0.0f;
			_lastMovementTimestamp = 0;
		}

		/// <summary>
		/// Drops queued snapshots and timing without moving the ball; the next snapshot is treated
		/// as the first.
		/// </summary>
		public void ClearEvent()
		{
			_cachedMovementEvent.Clear();
			_nextRetrieveEventTimestamp = 0f;
			_lastMovementTimestamp = 0;
		}

		public void SetMovementEvent(BallMovementEvent v)
		{
			_cachedMovementEvent.Enqueue(v);
		}

		public void StepEvent(float gameTime, float deltaTime)
		{
			if (_cachedMovementEvent.Count == 0) return;
			// Waits until the timer reaches the retrieve time, with 0.01 of tolerance.
			if (TSingleton<MatchTimer>.Instance.LastGameTime < _nextRetrieveEventTimestamp - 0.01f) return;
			// A backlog above 50 is dropped entirely and timing is reset.
			if (_cachedMovementEvent.Count > 50)
			{
				_cachedMovementEvent.Clear();
				_nextRetrieveEventTimestamp = 0.0f;
				_lastMovementTimestamp = 0;
				return;
			}

			BallMovementEvent nextEvent = null;

			var latency = Singleton<GameData>.Instance.ServerPing;
			// The first snapshot ignores ping. Later snapshots cap ping at 400 and divide it by
			// the sync interval to get how many snapshots may lag, at least 1.
			if (_lastMovementTimestamp == 0) latency = 0;
			else latency = Mathf.Min(latency, 400); // 限定最大400点协议延迟

			var maxDelayCount = latency / TSingleton<MatchTimer>.Instance.ServerSyncInterval;
			if (maxDelayCount <= 1) maxDelayCount = 1;

			// Beyond maxDelayCount, half the excess is popped at once and only the last popped
			// snapshot is used. For example, ping 200 and interval 100 give 2; with 8 queued,
			// RoundToInt(6 * 0.5) pops 3.
			var eventPopCount = 1;

			// 远超服务器10点标准同步频率，需要加速点
			if (_cachedMovementEvent.Count > maxDelayCount)
				eventPopCount = Mathf.Max(Mathf.RoundToInt((_cachedMovementEvent.Count - maxDelayCount) * 0.5f), 1);

			for (var i = 0; i < eventPopCount; ++i)
			{
				nextEvent = _cachedMovementEvent.Dequeue();
			}

			// Without a prior timestamp the duration is interval times count over 1000, e.g. 100 *
			// 3 / 1000 = 0.3. Otherwise it is the gap from the last used timestamp, which spans
			// any skipped snapshots.
			if (_lastMovementTimestamp == 0)
				_duration = TSingleton<MatchTimer>.Instance.ServerSyncInterval * eventPopCount / 1000.0f;
			else
				_duration = (nextEvent.timestamp - _lastMovementTimestamp) / 1000.0f;

			// 当时间已到，但是服务器还没有更新数据，这个时候进行预测，预判未来一个点
			if (_cachedMovementEvent.Count > maxDelayCount)
				_nextRetrieveEventTimestamp = TSingleton<MatchTimer>.Instance.LastGameTime + _duration * 0.8f;
			else
				_nextRetrieveEventTimestamp = TSingleton<MatchTimer>.Instance.LastGameTime + _duration;

			// If a backlog remains, the retrieve time above uses 80% of the duration, so the queue
			// drains faster. The base is the ball's current position, so a new segment starts
			// without a jump.
			_lastMovementTimestamp = nextEvent.timestamp;
			_basePos = transform.position;
			_baseVelocity = _velocity;
			// The base uses LastGameTime, while Step measures elapsed time from the gameTime
			// passed to it.
			_baseGameTime = TSingleton<MatchTimer>.Instance.LastGameTime;
			// Snapshot values arrive as integers and are converted with Int2Float.
			_targetPos.Set(message.Protocal.Int2Float(nextEvent.data.pos.x),
					message.Protocal.Int2Float(nextEvent.data.pos.y),
					message.Protocal.Int2Float(nextEvent.data.pos.z));

			_targetVelocity.Set(message.Protocal.Int2Float(nextEvent.data.vel.x),
						message.Protocal.Int2Float(nextEvent.data.vel.y),
						message.Protocal.Int2Float(nextEvent.data.vel.z));
		}

		public void Step(float gameTime, float deltaTime)
		{
            var position = transform.position;
			// Elapsed time within the segment set by StepEvent.
			var deltaMove = gameTime - _baseGameTime;
            Vector3 pos;

            // Past the segment end the ball holds at the target, and _velocity keeps its last
            // interpolated value.
            if (deltaMove > _duration)
            {
                // 按照目标为止进行静止移动
                pos = _targetPos;
                pos.y = Mathf.Max(defaultRadius, pos.y);
            }
            else
            {
                // 否则进行插值处理，保证球的速度尽可能和已知速度相同
                var percent = 1.0f;
                // A zero duration gives percent 1. For example, base 10.0, duration 0.3 and
                // gameTime 10.15 give 0.5, halfway.
                if (!MathUnity.IsZero(_duration, 0.00001f))
                    percent = Mathf.Clamp01((gameTime - _baseGameTime) / _duration);
                
                pos = Vector3.Lerp(_basePos, _targetPos, percent);
                pos.y = Mathf.Max(defaultRadius, pos.y);

				_velocity = Vector3.Lerp(_baseVelocity, _targetVelocity, percent);
            }

            transform.position = pos;

			rotationUpdate(deltaTime, _velocity);

			// Above 6, smoke is enabled only while no fire shows. Below 3, an active fire is
			// stopped after a delay and smoke is left as it was. Between the two, smoke is turned
			// off.
			if (_velocity.magnitude > SmokeBallMinSpeed)
			{
				if (!CurrentFire.activeSelf)
				{
					BallSmoke.maxParticles = 1000;
				}
			}
			else if (_velocity.magnitude < FireBallMinSpeed)
			{
				if (CurrentFire.activeSelf)
				{
					StopShoot();
				}
			}
			else
			{
				BallSmoke.maxParticles = 0;
			}
        }

		public void rotationUpdate(float deltaTime, Vector3 velocity)
		{
			// Rolls about (vz, 0, -vx), which is perpendicular to the ground-plane velocity. The
			// angle is speed over 2·r·3.14, times 180, times deltaTime; speed 0.942 gives
			// 180·deltaTime. Zero speed is skipped, so a zero axis is never normalized.
			var speed = velocity.magnitude;
			////滚动
			if (!MathUnity.IsZero(speed, 0.00001f))
			{
				//Vector3.Cross 右手定则决定叉乘方向，这里velocity面向z轴负方向
				var axis = new Vector3(velocity[2], 0, -velocity[0]);
				axis.Normalize();
				transform.Rotate(axis, speed / (defaultRadius * 2 * 3.14f) * 180 * deltaTime, Space.World);
			}

			UpdateShadow();
		}

		public void UpdateShadow()
		{
			// The shadow is a child of the rolling ball, so its world rotation is set flat again
			// each call, at height 0.05.
			_shadowTF.position = new Vector3(transform.position.x, 0.05f, transform.position.z);
			_shadowTF.eulerAngles = Vector3.right * 90;
		}

		public void StartShoot(int type)
        {
			// While JQZDFire is current, requests are ignored until ClearShoot or the delayed stop
			// resets it.
			if (CurrentFire == JQZDFire) return;

			ClearShoot();
			// Type 1 selects JQZDFire; any other type selects BallFire.
			if (type == 1)
			{
				CurrentFire = JQZDFire;
			}
            else
            {
				CurrentFire = BallFire;
            }
			CurrentFire.SetActive(true);
		}

		private void ClearShoot()
		{
			// Cancels a pending delayed stop so it can't hide a newly started fire.
			if (_fireCoroutine != null)
			{
				StopCoroutine(_fireCoroutine);
				_fireCoroutine = null;
			}
			CurrentFire.SetActive(false);
			CurrentFire = BallFire;
		}

		private void StopShoot()
		{
			// An already scheduled stop isn't restarted, so later calls don't extend the
			// 0.5-second delay.
			if (_fireCoroutine != null)
			{
				return;
			}
			_fireCoroutine = _stopShoot();
			StartCoroutine(_fireCoroutine);
		}

		private IEnumerator _stopShoot()
		{
			yield return new WaitForSeconds(0.5f);
			CurrentFire.SetActive(false);
			CurrentFire = BallFire;
			_fireCoroutine = null;
		}

		public void PlaySmokeStartEffect()
        {
			// Spawns a separate instance at the ball's position; it isn't attached to the ball.
			var smokeStart = Singleton<ResMgr>.Instance.GetObjInstance(SMOKENAME0,2.0f);
			smokeStart.transform.position = transform.position;
        }


	}

}
