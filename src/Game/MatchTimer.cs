/*
 * Keeps the match clock: MatchUpdater calls Init on Start, then calls UpdateTime once per Playing
 * frame and hands GameTime and DeltaTime to every per-frame step. GameTime only advances inside
 * UpdateTime.
 */
namespace Game
{
    using GCore;
    using EvveMex;
    using UnityEngine;

    public class MatchTimer : TSingleton<MatchTimer>
    {
        public int RealTime;

        public float DeltaTime { get; private set; }

        public float GameTime { get; private set; }

        public float LastGameTime { get; private set; }

        public int ServerSyncInterval { get; set; }

        public bool SecondHalf
        {
            get
            {
                // RealTime is compared with half of MatchTotalTime: for a total of 90, SecondHalf
                // turns true once RealTime reaches 45.
                return (this.RealTime >= (((float)Singleton<GameData>.Instance.MatchTotalTime) / 2f));
            }
        }

        public float TimeScale
        {
            get
            {
                return Time.timeScale;
            }
        }

        public void Init()
        {
            // Init resets only GameTime and DeltaTime. RealTime and LastGameTime keep their
            // values.
            this.GameTime = 0f;
            this.DeltaTime = 0f;
        }

        public void UpdateTime()
        {
            // Time.deltaTime is already scaled in Unity, so it is used as is: at scale 0.5 a
            // 0.02 s real frame adds 0.01.
            this.DeltaTime = Time.deltaTime;
            // LastGameTime keeps the value from before this step, so the pair of times spans
            // exactly one step.
            this.LastGameTime = this.GameTime;
            this.GameTime += this.DeltaTime;
        }
    }
}
