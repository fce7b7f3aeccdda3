/*
 * Owns the match's persistent visual effects (attack and defend arrows, long and through pass
 * markers, the selection ring, the player sector and the ball net) plus short-lived effects
 * spawned from match events. The first Init creates the persistent objects under one "SceneObj"
 * root and subscribes the handlers to MatchEventDispatcher. Every Init call, including the first,
 * resets the objects and orients them for the home or away side. Handlers use data.val0 as a
 * player id and fetch a new instance from ResMgr at that player. MatchUpdater calls Update every
 * Playing frame to move the defend arrow. Clear, HideSelectedEffect and Update dereference fields
 * without null checks, so Init must run first.
 */
namespace Game
{
    using GCore;
    using message;
    using System;
    using System.Collections;
    using EvveMex;
    using UnityEngine;

    public class MatchScene : Singleton<MatchScene>
    {
        /// <summary>
        /// Resource paths for ResMgr.GetObjInstance. Init fetches the persistent objects with a
        /// second argument of 0f, while the event handlers pass 0.5f to 3f.
        /// </summary>
        private static string ATTACKNAME = "Fx/ftboll_jt_01";
        private BallNetEffect BallNet;
        private static string BaqiEffect = "Fx/ftboll_chongzhuang";
        /// <summary>
        /// DefendOffset and AttackOffset are set in Init to ±5 on z, with opposite signs depending
        /// on side, and are added to the self player's position.
        /// </summary>
        private Vector3 DefendOffset;
        private GameObject DefendArrowObj;
        private static string DEFENDNAME = "Fx/ftboll_jt_02";
        private static string KEEPBALANCE = "Fx/ftboll_fangyu";
        private DelayHideUtil LongPassObj;
        private static string LONGPASSNAME = "Fx/ftboll_glow_on";
        private Vector3 AttackOffset;
        private GameObject AttackArrowObj;
        private PlayerSector PlayerSectorObj;
        private static string SECTORNAME = "Fx/PlayerSector";
        private static string SelectedEffect = "Fx/ftboll_xuanzhong2";
        private GameObject SceneObj;
        private DelayHideUtil SelectedObj;
        private static string SMOKENAME = "Fx/ftboll_smoke2";
        private static string SPEEDBUFF = "Fx/ftboll_speed2";
        private static string SPEEDNAME = "Fx/ftboll_speed";
        private DelayHideUtil ThroughPassObj;
        private static string THROUGHPASSNAME = "Fx/ftboll_jt_03";

        public void ClearAllEffect()
        {
            // These null checks let this method run before Init without throwing. It leaves
            // SelectedObj, PlayerSectorObj and BallNet as they are.
            if (this.AttackArrowObj != null)
            {
                this.AttackArrowObj.SetActive(false);
            }
            if (this.DefendArrowObj != null)
            {
                this.DefendArrowObj.SetActive(false);
            }
            if (this.LongPassObj != null)
            {
                this.LongPassObj.Hide(0f);
            }
            if (this.ThroughPassObj != null)
            {
                this.ThroughPassObj.Hide(0f);
            }
        }

        public void Clear()
        {
            // This hides only the ball net. Init turns it back on.
            this.BallNet.gameObject.SetActive(false);
        }

        public void HideSelectedEffect()
        {
            this.SelectedObj.Hide(0f);
        }

        public void Init()
        {
            // Creation and event subscription happen only while SceneObj is null, so later Init
            // calls skip straight to the reset section and never attach the handlers a second
            // time.
            if (this.SceneObj == null)
            {
                this.SceneObj = new GameObject("SceneObj");
                // The ball net effect lives on its own "DoorCamera" object, which is not parented
                // under SceneObj.
                GameObject obj2 = new GameObject("DoorCamera");
                this.BallNet = obj2.AddComponent<BallNetEffect>();
                if (Singleton<SceneMgr>.Instance.CurScene == "match002")
                {
                    MatchUtil.OptimizeScene002();
                }
                this.PlayerSectorObj = Singleton<ResMgr>.Instance.GetObjInstance(SECTORNAME, 0f).AddComponent<PlayerSector>();
                this.DefendArrowObj = Singleton<ResMgr>.Instance.GetObjInstance(DEFENDNAME, 0f);
                this.AttackArrowObj = Singleton<ResMgr>.Instance.GetObjInstance(ATTACKNAME, 0f);
                this.ThroughPassObj = Singleton<ResMgr>.Instance.GetObjInstance(THROUGHPASSNAME, 0f).AddComponent<DelayHideUtil>();
                this.LongPassObj = Singleton<ResMgr>.Instance.GetObjInstance(LONGPASSNAME, 0f).AddComponent<DelayHideUtil>();
                this.SelectedObj = Singleton<ResMgr>.Instance.GetObjInstance(SelectedEffect, 0f).AddComponent<DelayHideUtil>();
                // Parenting under SceneObj keeps the persistent effects grouped under one root.
                this.PlayerSectorObj.transform.parent = this.SceneObj.transform;
                this.DefendArrowObj.transform.parent = this.SceneObj.transform;
                this.AttackArrowObj.transform.parent = this.SceneObj.transform;
                this.ThroughPassObj.transform.parent = this.SceneObj.transform;
                this.LongPassObj.transform.parent = this.SceneObj.transform;
                this.SelectedObj.transform.parent = this.SceneObj.transform;
                // Each MatchEventKey maps to one handler, and each handler receives the event's
                // MatchEventData.
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Pass, new MatchEventDispatcher.CommonEvent(this.OnPass));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Shoot, new MatchEventDispatcher.CommonEvent(this.OnShoot));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.SlidingTackle, new MatchEventDispatcher.CommonEvent(this.OnTackle));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Dash, new MatchEventDispatcher.CommonEvent(this.OnDash));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.SkillDribble, new MatchEventDispatcher.CommonEvent(this.OnSkillDribble));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.AnimationChange, new MatchEventDispatcher.CommonEvent(this.OnAnimChange));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.ShowThroughPassPoint, new MatchEventDispatcher.CommonEvent(this.OnShowThroughPassPoint));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.ShowLongPassPoint, new MatchEventDispatcher.CommonEvent(this.OnShowLongPassPoint));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.SpeedBuff, new MatchEventDispatcher.CommonEvent(this.onSpeed));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.KeepBalance, new MatchEventDispatcher.CommonEvent(this.OnBalance));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Boost, new MatchEventDispatcher.CommonEvent(this.OnBoost));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.ShootStart, new MatchEventDispatcher.CommonEvent(this.OnShootStart));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Baqi, new MatchEventDispatcher.CommonEvent(this.OnBaqi));
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.JQZD, new MatchEventDispatcher.CommonEvent(this.OnJqzd));
            }
            // This section runs on every Init, restarting the sector logic, showing the net and
            // hiding every arrow and pass marker before the side-specific setup.
            this.PlayerSectorObj.StartLogic();
            this.BallNet.gameObject.SetActive(true);
            this.AttackArrowObj.SetActive(false);
            this.DefendArrowObj.SetActive(false);
            this.LongPassObj.Hide(0f);
            this.ThroughPassObj.Hide(0f);
            // For the home side the arrows are turned 180° around y, the attack arrow sits 5 units
            // toward +z of the self player and the defend arrow 5 units toward -z. For the away
            // side both rotation and offsets are flipped.
            if (Singleton<MatchData>.Instance.IsHome)
            {
                this.AttackArrowObj.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
                this.DefendArrowObj.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
                this.DefendOffset = new Vector3(0f, 0f, -5f);
                this.AttackOffset = new Vector3(0f, 0f, 5f);
            }
            else
            {
                this.AttackArrowObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                this.DefendArrowObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                this.DefendOffset = new Vector3(0f, 0f, 5f);
                this.AttackOffset = new Vector3(0f, 0f, -5f);
            }
            this.ShowAttackArrow();
        }

        private void OnAnimChange(MatchEventData data)
        {
            // The animation id in val1 is looked up in config, and dust plays only when its type
            // list contains the Tackle name. A null list skips the effect.
            string[] animationType = ConfigManager.GetAnimationType(data.val1);
            if ((animationType != null) && (Array.IndexOf<string>(animationType, ActionHandleType.Tackle.ToString()) >= 0))
            {
                this.PlayDust(data);
            }
        }

        private void OnBalance(MatchEventData data)
        {
            this.PlayKeepBalance(data);
        }

        private void OnBaqi(MatchEventData data)
        {
            GameObject objInstance = Singleton<ResMgr>.Instance.GetObjInstance(BaqiEffect, 1f);
            MatchPlayer player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);
            // The effect sits 0.03 above the player's position and faces the player's forward.
            objInstance.transform.position = player.transform.position + new Vector3(0f, 0.03f, 0f);
            objInstance.transform.forward = player.transform.forward;
        }

        private void OnBoost(MatchEventData data)
        {
            MatchPlayer player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);
            if (player != null)
            {
                // val1 == 1 is passed to PlayBoost as its flag, and any other value passes false.
                // Unknown player ids are skipped here.
                player.GetComponent<MatchPlayerEffect>().PlayBoost(data.val1 == 1);
            }
        }

        private void OnDash(MatchEventData data)
        {
            this.PlayDash(data);
        }

        private void OnJqzd(MatchEventData data)
        {
            // Starts the ball's shot with mode 1, where OnShoot uses 0.
            Ball.instance.StartShoot(1);
        }

        private void OnPass(MatchEventData data)
        {
            Ball.instance.PlaySmokeStartEffect();
        }

        private void OnShootStart(MatchEventData data)
        {
            this.PlayDust(data);
        }

        private void onSpeed(MatchEventData data)
        {
            this.PlaySpeedBuff(data);
        }

        private void OnShoot(MatchEventData data)
        {
            Ball.instance.PlaySmokeStartEffect();
            // The shot itself starts only when val1 is 1. The smoke plays for every shoot event.
            if ((data.val1 == 1) && (Ball.instance != null))
            {
                Ball.instance.StartShoot(0);
            }
        }

        private void OnShowLongPassPoint(MatchEventData data)
        {
            Debug.LogWarning(data.val1 + "   " + data.val0);
            // val1 is a packed position decoded by Protocal.Int2Position, and val0 is
            // milliseconds. The marker faces from the ball toward the target and stays 2 s longer
            // than val0: for example, val0 = 1500 gives Show(3.5).
            Vector3 vector = Protocal.Int2Position(data.val1);
            Vector3 forward = vector - Ball.instance.transform.position;
            this.LongPassObj.transform.position = vector;
            this.LongPassObj.transform.forward = forward.normalized;
            this.LongPassObj.Show((((float) data.val0) / 1000f) + 2f);
        }

        private void OnShowThroughPassPoint(MatchEventData data)
        {
            Debug.LogWarning(data.val1 + "   " + data.val0);
            Vector3 vector = Protocal.Int2Position(data.val1);
            Vector3 forward = vector - Ball.instance.transform.position;
            this.ThroughPassObj.transform.position = vector;
            this.ThroughPassObj.transform.forward = forward.normalized;
            // Unlike the long pass marker, no extra time is added: val0 = 1500 shows it for 1.5.
            this.ThroughPassObj.Show((((float) data.val0) / 1000f));
        }

        private void OnSkillDribble(MatchEventData data)
        {
            this.PlayDust(data);
        }

        private void OnTackle(MatchEventData data)
        {
        }

        private void PlayDash(MatchEventData data)
        {
            GameObject objInstance = Singleton<ResMgr>.Instance.GetObjInstance(SPEEDNAME, 0.5f);
            MatchPlayer player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);
            // The speed effect is bound to the player through BindFollowScript. PlaySpeedBuff
            // passes the same first flag but false for the last one.
            MatchUtil.BindFollowScript(objInstance, player, true, true);
        }

        private void PlayDust(MatchEventData data)
        {
            GameObject objInstance = Singleton<ResMgr>.Instance.GetObjInstance(SMOKENAME, 2f);
            MatchPlayer player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);
            // The smoke is lifted 0.1 above the player's position and aligned with the player's
            // forward. It is not parented, so it stays where it spawned.
            objInstance.transform.position = player.transform.position + new Vector3(0f, 0.1f, 0f);
            objInstance.transform.forward = player.transform.forward;
        }

        private void PlayKeepBalance(MatchEventData data)
        {
            GameObject objInstance = Singleton<ResMgr>.Instance.GetObjInstance(KEEPBALANCE, 3f);
            MatchPlayer player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);
            objInstance.transform.position = player.transform.position;
            // Parenting to the player makes the balance effect move with that player after
            // spawning.
            objInstance.transform.parent = player.transform;
        }

        public void PlaySelectedEffect(Vector3 pos)
        {
            // Replaying from normalized time 0 on layer 0 restarts the ring animation on every
            // click. The ring's height is pinned at 0.05 whatever pos.y is.
            this.SelectedObj.GetComponent<Animator>().Play("ftboll_xuanzhong", 0, 0f);
            this.SelectedObj.transform.position = new Vector3(pos.x, 0.05f, pos.z);
            this.SelectedObj.Show(100f);
        }

        private void PlaySpeedBuff(MatchEventData data)
        {
            GameObject objInstance = Singleton<ResMgr>.Instance.GetObjInstance(SPEEDBUFF, 3f);
            MatchPlayer player = TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);
            MatchUtil.BindFollowScript(objInstance, player, true, false);
        }

        public void ShowAttackArrow()
        {
            // In Tutorial mode the arrow stays hidden, but it is still positioned and the hide
            // timer still starts. The position is taken once, so the arrow does not follow the
            // player.
            this.AttackArrowObj.SetActive(MatchData.CurrentMode != GameMode.Tutorial);
            Vector3 position = TSingleton<MatchPlayerManager>.Instance.SelfPlayer.transform.position;
            this.AttackArrowObj.transform.position = position + this.AttackOffset;
            // The coroutine runs on GameCenter.instance. Each call starts its own 2.5 s timer, and
            // whichever finishes first hides the arrow.
            GameCenter.instance.StartCoroutine(this.HideAttackArrow());
        }

        private IEnumerator HideAttackArrow()
        {
            yield return new WaitForSeconds(2.5f);
            this.AttackArrowObj.SetActive(false);
        }

        public void Update(float gameTime, float deltaTime)
        {
            // While MatchUtil.InBeattack() is true the defend arrow is repositioned every frame to
            // follow the self player (kept hidden in Tutorial). Otherwise it is hidden.
            if (MatchUtil.InBeattack())
            {
                this.DefendArrowObj.SetActive(MatchData.CurrentMode != GameMode.Tutorial);
                Transform transform = TSingleton<MatchPlayerManager>.Instance.SelfPlayer.transform;
                this.DefendArrowObj.transform.position = transform.position + this.DefendOffset;
            }
            else
            {
                this.DefendArrowObj.SetActive(false);
            }
        }

        public void UpdateHolder(int playerid)
        {
            // The sector is retargeted to the new holder. When the self player is the holder, the
            // ground selection ring is removed.
            this.PlayerSectorObj.SetTargetID(playerid);
            if (playerid == TSingleton<MatchPlayerManager>.Instance.SelfPlayer.PlayerID)
            {
                this.HideSelectedEffect();
            }
        }
    }
}
