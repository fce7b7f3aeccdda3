/*
 * Records match frames into a rolling buffer and replays the latest stretch by interpolating
 * between frames. Each frame holds the ball transform plus each tracked player's transform,
 * base-layer Animator state and blend parameters. StartRecord sets the tracked transforms and
 * ball; AddInfo appends a frame per call while Recording, and Replay picks a start frame and
 * freezes the Animators. Update then advances a scaled replay clock until Skip restores Animator
 * speed and invokes the end callback. FrameDataPool hands FrameData objects back for reuse so
 * their player arrays are not reallocated.
 */
using System;
using GCore;
using RennoTro;
using SLua;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// Holds one player's snapshot: anim0 is the Animator state's fullPathHash and anim0Time is its
    /// normalized time.
    /// </summary>
    public class PlayerData
    {
        public Vector3 pos;
        public Quaternion rot;
        public int anim0;
        public int anim1;
        public float anim0Time;
        public float anim1Time;
        public float upperWeight;

        public float speed;
        public float forwardspeed;
        public float rightspeed;
    }

    public class FrameData
    {
        public Vector3 pos;
        public Quaternion rot;
        public float time;
        public PlayerData[] players;
        public bool goal = false;

        public FrameData()
        {
            // Slot i matches recordPlayers[i], so StartRecord must be given at most ALLPLAYER
            // transforms.
            players = new PlayerData[MatchReplayer.ALLPLAYER];
            for (int i = 0; i < MatchReplayer.ALLPLAYER; i++)
            {
                players[i] = new PlayerData();
            }
        }
    }

    class FrameDataPool
    {
        /// <summary>
        /// Reused frames keep their old contents until AddInfo overwrites them.
        /// </summary>
        private Queue<FrameData> recyleList = new Queue<FrameData>();

        public FrameData NewItem()
        {
            if (recyleList.Count > 0)
            {
                return recyleList.Dequeue();
            }

            return new FrameData();
        }

        public void RecycleItem(FrameData frame)
        {
            recyleList.Enqueue(frame);
        }

        /// <summary>
        /// Moves every frame into the pool and empties the caller's list.
        /// </summary>
        public void Recycle(List<FrameData> frames)
        {
            for (int i = 0; i < frames.Count; i++)
            {
                FrameData item = frames[i];
                recyleList.Enqueue(item);
            }
            frames.Clear();
        }
    }

    public class MatchReplayer : Singleton<MatchReplayer>
    {
        /// <summary>
        /// Scales Time.deltaTime during replay; at 0.5, one real second covers 0.5 s of recording.
        /// </summary>
        public float playSpeed = 0.5f;
        public const int ALLPLAYER = 12;

        /// <summary>
        /// Default replay length, and the cap after which Update stops posing frames, in seconds of
        /// recorded time.
        /// </summary>
        private const float MAX_REPLAYT_IME = 6f;
        private List<FrameData> frameDataList = new List<FrameData>(MAXLIST);
        /// <summary>
        /// Replay never starts at or before a frame stamped at this time; StartRecord resets it to
        /// 0.
        /// </summary>
        public float keyTime;
        public float replayTime;
        public ReplayStatus status;
        public static string P_FORWARDSPEED = "ForwardSpeed";
        public static string P_RIGHTSPEED = "RightSpeed";
        public static string P_SPEED = "Speed";

        private Action onReplayEnd;
        private Transform[] recordPlayers;
        private Ball ball;
        /// <summary>
        /// Index of the replay's starting frame; search2Frame scans from the next index.
        /// </summary>
        private int frame;
        /// <summary>
        /// Replay clock in recorded game time, starting at startTime.
        /// </summary>
        private float matchTime;
        private float startTime;
        private List<FrameData> goalList = new List<FrameData>();
        private FrameDataPool pool = new FrameDataPool();
        private bool isFirstFrame;

        public void StartRecord(Transform[] players, Ball ball)
        {
            // Returns all earlier frames to the pool, so each recording starts empty.
            pool.Recycle(frameDataList);
            pool.Recycle(goalList);
            status = ReplayStatus.Recording;
            recordPlayers = players;
            this.ball = ball;
            keyTime = 0f;
        }

        private void setPlayerInfo(Transform player, PlayerData playerdata)
        {
            if (player == null)
            {
                return;
            }
            // Inactive players get anim0 = 0, and their time and speed fields keep whatever was
            // there before.
            playerdata.pos = player.transform.position;
            playerdata.rot = player.transform.rotation;
            playerdata.anim0 = 0;
            playerdata.anim1 = 0;

            if (player.gameObject.activeInHierarchy)
            {
                // An active transform must carry a MatchPlayer with a loaded Animator.
                Animator animator = player.GetComponent<MatchPlayer>().animator;
                AnimatorStateInfo _lowerState = getCurrentState(animator, MatchPlayer.BASE_LAYER);
                AnimatorStateInfo _upperState = getCurrentState(animator, MatchPlayer.UPPER_LAYER);

                playerdata.anim0 = _lowerState.fullPathHash;
                playerdata.anim0Time = _lowerState.normalizedTime;
                playerdata.forwardspeed = animator.GetFloat(P_FORWARDSPEED);
                playerdata.rightspeed = animator.GetFloat(P_RIGHTSPEED);
                playerdata.speed = animator.GetFloat(P_SPEED);
            }
        }

        private AnimatorStateInfo getCurrentState(Animator animator, int layer)
        {
            // During a transition the destination state is reported, so a frame captured mid-fade
            // records where the Animator is heading.
            if (animator.IsInTransition(layer))
            {
                return animator.GetNextAnimatorStateInfo(layer);
            }
            else
            {
                return animator.GetCurrentAnimatorStateInfo(layer);
            }
        }

        public void Pause()
        {
            status = ReplayStatus.Pause;
        }

        public void Resume()
        {
            status = ReplayStatus.Recording;
        }

        private const int MAXLIST = 2000;
        private const int NONE = 0;

        public void AddInfo(float gameTime, float deltaTime)
        {
            if (status != ReplayStatus.Recording)
            {
                return;
            }

            // Keeps a window of MAXLIST frames by returning the oldest to the pool; RemoveAt(0)
            // shifts the whole list.
            if (frameDataList.Count >= MAXLIST)
            {
                pool.RecycleItem(frameDataList[0]);
                frameDataList.RemoveAt(0);
            }

            FrameData frameData = pool.NewItem();
            frameData.pos = ball.transform.position;
            frameData.rot = ball.transform.rotation;
            frameData.goal = false;
            frameData.time = gameTime;

            for (int i = 0; i < recordPlayers.Length; i++)
            {
                setPlayerInfo(recordPlayers[i], frameData.players[i]);
            }
            frameDataList.Add(frameData);
        }

        public void Replay(Action end, float replayTime = MAX_REPLAYT_IME)
        {
            // With fewer than 10 frames there is no replay, and end is called at once.
            if (frameDataList.Count < 10)
            {
                end();
                return;
            }

            isFirstFrame = true;
            onReplayEnd = end;
            status = ReplayStatus.Playing;

            // Walks back from the second-to-last frame until the span to the last frame reaches
            // replayTime, a frame at or before keyTime is met, or index 1 is reached. With frames
            // 0.02 s apart and replayTime 6, that is about 300 frames back.
            frame = frameDataList.Count - 2;

            while (frame > 1)
            {
                if (frameDataList[frameDataList.Count - 1].time - frameDataList[frame].time >= replayTime)
                {
                    break;
                }

                if (frameDataList[frame].time <= keyTime)
                {
                    break;
                }

                frame--;
            }


            startTime = matchTime = frameDataList[frame].time;


            //停止回放过程中的动做
            for (int i = 0; i < recordPlayers.Length; i++)
            {
                Transform tran = recordPlayers[i];
                if (tran == null)
                {
                    continue;
                }
                // Speed 0 stops the Animators from advancing on their own; replay then steps them
                // by hand through updateAnimation.
                tran.GetComponent<MatchPlayer>().animator.speed = 0;
            }
        }

        public void Skip()
        {
            //修正球员动画数据
            foreach (var tran in recordPlayers)
            {
                if (tran == null)
                {
                    continue;
                }
                var animator = tran.GetComponent<MatchPlayer>().animator;
                if (animator != null)
                {
                    animator.speed = 1.0f;
                }
            }
            if (status == ReplayStatus.Recording)
            {
                return;
            }
            status = ReplayStatus.Recording;
            onReplayEnd();
            onReplayEnd = null;
        }

        public bool Update()
        {
            // Returns true only when a frame was applied.
            if (status != ReplayStatus.Playing)
            {
                return false;
            }
            float deltaTime = Time.deltaTime * playSpeed;

            matchTime += deltaTime;

            // Past the last usable frame or the replay length, nothing is posed; Skip runs only
            // once elapsed time exceeds replayTime.
            if (frame > frameDataList.Count - 2 || matchTime - startTime >= MAX_REPLAYT_IME)
            {
                if (matchTime - startTime > replayTime)
                {
                    Skip();
                }
                return false;
            }

            FrameData data0;
            FrameData data1;
            float t;

            // Having no later frame ends the replay through Skip.
            search2Frame(out data0, out data1, out t);
            if (data1 == null)
            {
                Skip();
                return false;
            }

            ball.transform.position = Vector3.Lerp(data0.pos, data1.pos, t);
            ball.transform.rotation = Quaternion.Slerp(data0.rot, data1.rot, t);
            ball.UpdateShadow();

            for (int i = 0; i < recordPlayers.Length; i++)
            {
                Transform tran = recordPlayers[i];
                if (tran == null)
                {
                    continue;
                }
                PlayerData d0 = data0.players[i];
                PlayerData d1 = data1.players[i];

                if (d0 == null)
                {
                    continue;
                }

                tran.transform.position = Vector3.Lerp(d0.pos, d1.pos, t);
                tran.transform.rotation = Quaternion.Slerp(d0.rot, d1.rot, t);

                Animator animator = tran.GetComponent<MatchPlayer>().animator;

                // Only the base layer is replayed; the speed parameters are set only on active
                // players.
                blendAnimation(animator, MatchPlayer.BASE_LAYER, d0.anim0, d1.anim0, d0.anim0Time, d1.anim0Time, t, isFirstFrame);
                updateAnimation(animator, deltaTime);

                if (tran.gameObject.activeInHierarchy)
                {
                    animator.SetFloat(P_FORWARDSPEED, Mathf.Lerp(d0.forwardspeed, d1.forwardspeed, t));
                    animator.SetFloat(P_RIGHTSPEED, Mathf.Lerp(d0.rightspeed, d1.rightspeed, t));
                    animator.SetFloat(P_SPEED, Mathf.Lerp(d0.speed, d1.speed, t));
                }
            }

            if (isFirstFrame)
                isFirstFrame = false;

            return true;
        }

        private void updateAnimation(Animator animator, float deltaTime)
        {
            // Raises the speed to 1 just long enough for Update to advance by the scaled delta,
            // then freezes the Animator again.
            animator.speed = 1;
            animator.Update(deltaTime);
            animator.speed = 0;
        }

        //插值动画中的下半身动画和上半身动画
        private void blendAnimation(Animator animator, int layer, int anim0, int anim1, float anim0Time, float anim1Time, float t, bool isFirst)
        {
            int clip;
            float time;
            // When both frames show the same state, normalized time is interpolated, wrapping
            // forward if the second value is lower. For example, 0.9 to 0.1 at t = 0.5 lerps 0.9
            // to 1.1, giving 1.0, whose fraction is 0. A changed state plays the new clip at
            // anim1Time times t.
            if (anim0 == anim1)
            {
                if (anim0Time < anim1Time)
                {
                    time = Mathf.Lerp(anim0Time, anim1Time, t);
                }
                else
                {
                    time = Mathf.Lerp(anim0Time, anim1Time + 1.0f, t);
                }
                clip = anim0;
            }
            else
            {
                time = anim1Time * t;
                clip = anim1;
            }
            // Keeps only the fractional part, so normalized time stays in the range 0 to 1.
            time = time - (int)time;

            AnimatorStateInfo state = getCurrentState(animator, layer);

            float duration = 0f;

            // The state is switched only when the Animator is not already on the target hash;
            // otherwise the manual Update advances it. The first frame jumps with Play, and later
            // frames fade over 0.15 s.
            if (state.fullPathHash != clip)
            {
                duration = 0.15f;
            }

            if (duration > 0)
            {
                if (isFirst)
                {
                    animator.Play(clip, layer, time);
                }
                else
                {
                    animator.CrossFade(clip, duration, layer, time);
                }
            }
        }

        private void search2Frame(out FrameData data0, out FrameData data1, out float t)
        {
            // The first frame later than matchTime becomes data1, and the one before it is at or
            // before matchTime, so t falls in [0, 1). For example, times 1.00 and 1.02 with
            // matchTime 1.005 give t = 0.25.
            for (int i = frame + 1; i < frameDataList.Count; i++)
            {
                if (frameDataList[i].time > matchTime)
                {
                    data1 = frameDataList[i];
                    data0 = frameDataList[i - 1];
                    t = (matchTime - data0.time) / (data1.time - data0.time);
                    return;
                }
            }
            data0 = null;
            data1 = null;
            t = 0f;
        }
    }
}
