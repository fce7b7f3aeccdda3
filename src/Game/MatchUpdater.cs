/*
 * Drives the match's per-frame loop from Unity's callbacks. Update, gated by IsRun, advances the
 * clock during Playing and then steps player events, player animations, ball events, ball physics,
 * the scene and replay recording in that order, all with the same time values. Interrup and
 * KickOff hand the frame to OutMatchManager. LateUpdate runs player controllers and the camera
 * every frame, whatever the status or IsRun.
 */
namespace Game
{
    using GCore;
    using EvveMex;
    using UnityEngine;

    public class MatchUpdater : MonoBehaviour
    {
        private MatchCameraManager _matchCameraManager;
        private MatchManager _matchManager;
        private MatchScene _matchScene;
        private MatchTimer _matchtimer;
        private OutMatchManager _outmatchManager;
        private MatchPlayerManager.MatchPlayerUpdater _controllerUpdater;
        private MatchPlayerManager.MatchPlayerUpdater _eventUpdater;
        private MatchPlayerManager.MatchPlayerUpdater _animationUpdater;
        private MatchReplayer _replayer;

        /// <summary>
        /// IsRun gates Update only. LateUpdate keeps running when it is false.
        /// </summary>
        public bool IsRun = true;
        private MatchTouchInput _touchInput;

        private void Awake()
        {
            // The per-player delegates are built once here, so each frame's IteratorDo calls reuse
            // the same instances.
            this._animationUpdater = (MatchPlayerManager.MatchPlayerUpdater)((p, gameTime, deltaTime) => p.UpdateAnimation(gameTime, deltaTime));
            this._controllerUpdater = (MatchPlayerManager.MatchPlayerUpdater)((p, gameTime, deltaTime) => p.UpdateController(gameTime, deltaTime));
            this._eventUpdater = (MatchPlayerManager.MatchPlayerUpdater)((p, gameTime, deltaTime) => p.UpdateEvent(gameTime, deltaTime));
            this._matchScene = Singleton<MatchScene>.Instance;
            this._matchManager = Singleton<MatchManager>.Instance;
            this._replayer = Singleton<MatchReplayer>.Instance;
            this._outmatchManager = Singleton<OutMatchManager>.Instance;
            this._matchCameraManager = Singleton<MatchCameraManager>.Instance;
            this._matchtimer = TSingleton<MatchTimer>.Instance;
        }

        private void LateUpdate()
        {
            // These are the values last written by UpdateTime. Outside Playing they are not
            // refreshed, so controllers get a frozen GameTime and the last Playing frame's
            // DeltaTime.
            float deltaTime = this._matchtimer.DeltaTime;
            float gameTime = this._matchtimer.GameTime;
            MatchPlayerManager instance = TSingleton<MatchPlayerManager>.Instance;
            instance.IteratorDo(this._controllerUpdater, gameTime, deltaTime);
            this._matchCameraManager.Update();
        }

        private void Start()
        {
            // The clock is zeroed when this component starts, before its first Update.
            TSingleton<MatchTimer>.Instance.Init();
        }

        private void Update()
        {
            if (this.IsRun)
            {
                if (this._matchManager.currentStatus == MatchStatus.Playing)
                {
                    // The timer must advance first so every step below sees this frame's time.
                    this._matchtimer.UpdateTime();
                    float deltaTime = this._matchtimer.DeltaTime;
                    float gameTime = this._matchtimer.GameTime;
                    MatchPlayerManager instance = TSingleton<MatchPlayerManager>.Instance;
                    instance.IteratorDo(this._eventUpdater, gameTime, deltaTime);
                    instance.IteratorDo(this._animationUpdater, gameTime, deltaTime);
                    Ball.instance.StepEvent(gameTime, deltaTime);
                    Ball.instance.Step(gameTime, deltaTime);
                    this._matchScene.Update(gameTime, deltaTime);
                    this._replayer.AddInfo(gameTime, deltaTime);
                }
                else if (this._matchManager.currentStatus == MatchStatus.Interrup)
                {
                    // Interrup is the status PlayGoalCut switches to, so goal cutscene frames run
                    // here.
                    this._outmatchManager.UpdateGoal();
                }
                else if (this._matchManager.currentStatus == MatchStatus.KickOff)
                {
                    this._outmatchManager.UpdateKickoff();
                }
            }
        }
    }
}
