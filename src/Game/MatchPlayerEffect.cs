/*
 * Draws the ground ring and aura effects around one match player. The ring prefab depends on
 * whether the player is the local user, a teammate or an opponent. Only the local user's ring has
 * an arrow, changes tint when an opponent is near, and shows the strength effect. Effects come
 * from ResMgr and are attached in Start, rebuilt by UpdatePlayerInfo, and toggled by PlayBoost,
 * PlaySelectedEffect and ClearAllEffect. The component also responds to the StrengthStart and
 * PlayBlur events, subscribed in Awake and removed in OnDestroy.
 */
using UnityEngine;

using System.Collections.Generic;

namespace Game
{
    public class MatchPlayerEffect : MonoBehaviour
    {

        private MatchPlayer player;
        private GameObject PlayerSign;
        private GameObject BoostObj;
        private GameObject StrengthObj;
        private DelayHideUtil SelectedObj;
        private Transform PlayerSign_Arrow;
        private MeshRenderer[] PlayerRenders;
        private bool isSelf = false;

        private static string SelfCircle0Effect = "Fx/ftboll_glow_1";
        private static string TeamCircleEffect = "Fx/ftboll_glow_4";
        private static string OpponentCircleEffect = "Fx/ftboll_glow_3";
        private static string RunBoostEffect = "Fx/ftboll_speednew";
        private static string StrengthEffect = "Fx/ftboll_strength";
        private static string SelectedEffect = "Fx/ftboll_xuanzhong1";

        /// <summary>
        /// An opponent closer than this distance turns the local user's ring to the DISTURB tint.
        /// </summary>
        private float WarnArea = 2.5f;

        /// <summary>
        /// RGBA tints that SetMatColor applies to the ring: NORMAL when no opponent is near,
        /// DISTURB otherwise.
        /// </summary>
        private static Color NORMAL = new Color(0.53125f, 0.453125f, 0.0000f, 0.60546875f);
        private static Color DISTURB = new Color(0.48046875f, 0.06640625f, 0.0000f, 0.60546875f);

        // Use this for initialization



        void Awake()
        {
            player = GetComponent<MatchPlayer>();
            Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.StrengthStart, this.OnStrengthStart);
            Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.PlayBlur, this.OnPlayBlur);
        }

        void Start()
        {
            // If UpdatePlayerInfo built the ring before Start, setup stops here and the boost,
            // strength and selection objects are not created. PlayBoost and ClearAllEffect check
            // them for null.
            if (PlayerSign != null)
            {
                return;
            }

            UpdateInfo();

            BoostObj = Singleton<ResMgr>.Instance.GetObjInstance(RunBoostEffect, 0);
            StrengthObj = Singleton<ResMgr>.Instance.GetObjInstance(StrengthEffect, 0);
            SelectedObj = Singleton<ResMgr>.Instance.GetObjInstance(SelectedEffect, 0).AddComponent<DelayHideUtil>();

            // The strength effect sits 0.9 units above the player's origin, and the selection ring
            // 0.05 units above it.
            MatchUtil.AttachEffect(transform, StrengthObj, new Vector3(0, 0.9f, 0));
            MatchUtil.AttachEffect(transform, BoostObj, Vector3.zero);
            MatchUtil.AttachEffect(transform, PlayerSign, Vector3.zero);
            MatchUtil.AttachEffect(transform, SelectedObj.gameObject, new Vector3(0, 0.05f, 0));

            PlayerSign.SetActive(true);

        }

        void UpdateInfo()
        {
            // Reset first, so a player re-evaluated through UpdatePlayerInfo loses self status
            // when it no longer applies.
            isSelf = false;
            if (Singleton<MatchData>.Instance.IsSelf(player.PlayerID))
            {
                PlayerSign = Singleton<ResMgr>.Instance.GetObjInstance(SelfCircle0Effect, 0);
                PlayerSign_Arrow = PlayerSign.transform.Find("Arrow");
                isSelf = true;
            }
            else if (Singleton<MatchData>.Instance.IsSelfTeam(player.PlayerID))
            {
                PlayerSign = Singleton<ResMgr>.Instance.GetObjInstance(TeamCircleEffect, 0);
            }
            else
            {
                PlayerSign = Singleton<ResMgr>.Instance.GetObjInstance(OpponentCircleEffect, 0);
            }
            // Caches the ring's renderers, which SetMatColor tints every frame.
            PlayerRenders = PlayerSign.GetComponentsInChildren<MeshRenderer>();
        }

        void OnStrengthStart(MatchEventData data)
        {
            if (!isSelf)
            {
                return;
            }
            if (StrengthObj != null)
            {
                StrengthObj.SetActive(true);
            }
            else
            {
                Debuger.Log("---->>> error StrengthObj ==null ", LogColor.E_RED);
            }
        }
        void OnPlayBlur(MatchEventData data)
        {
            // The event's val0 holds a player id, so only that player blurs.
            if (data.val0 != player.PlayerID)
            {
                return;
            }
            PlaySkillBlur();
        }

        void Update()
        {
            UpdateSign();
            UpdateStrength();
        }

        void UpdateSign()
        {
            if (!isSelf)
            {
                return;
            }

            List<MatchPlayer> players = EvveMex.TSingleton<MatchPlayerManager>.Instance.Players;
            foreach (MatchPlayer p in players)
            {
                if (Singleton<MatchData>.Instance.IsSelfTeam(p.PlayerID))
                {
                    continue;
                }
                float dis = Vector3.Distance(p.transform.position, transform.position);
                // One opponent in range is enough: the ring turns DISTURB and the method returns,
                // so the arrow is not realigned that frame. For example, an opponent 2.0 units
                // away triggers it, and one at 3.0 does not.
                if (dis < WarnArea)
                {
                    SetMatColor(DISTURB);
                    return;
                }
            }
            SetMatColor(NORMAL);
            if (PlayerSign_Arrow != null)
            {
                PlayerSign_Arrow.forward = player.transform.forward;
            }

        }
        void UpdateStrength()
        {
            if (!isSelf)
            {
                return;
            }

            // The StrengthStart event shows the strength effect, and this hides it once the
            // button's Strength value drops to zero or below.
            if (NGUIButtonHandler.Strength <= 0)
            {
                StrengthObj.SetActive(false);
            }
        }
        void PlayEffect(string effectname, float lifetime)
        {
            GameObject effectobj = Singleton<ResMgr>.Instance.GetObjInstance(effectname, lifetime);
            effectobj.transform.position = transform.position;
        }

        public void UpdatePlayerInfo()
        {
            if (PlayerSign != null)
            {
                // Destroys the old ring so a rebuild leaves only one attached; the new ring also
                // gets a 0.6 s flash effect.
                Destroy(PlayerSign);
            }
            UpdateInfo();
            MatchUtil.AttachEffect(transform, PlayerSign, Vector3.zero);
            PlayerSign.SetActive(true);
            PlayEffect("FX/ftboll_on", 0.6f);
        }
        public void PlayBoost(bool isplay)
        {
            if (BoostObj == null)
            {
                return;
            }
            BoostObj.SetActive(isplay);
        }
        public void PlaySelectedEffect()
        {
            // Restarts the selection animation from normalized time 0 on layer 0 on each call,
            // then passes 0.5 to DelayHideUtil.Show.
            SelectedObj.GetComponent<Animator>().Play("ftboll_xuanzhong", 0, 0);
            SelectedObj.Show(0.5f);
        }
        public void ClearAllEffect()
        {
            if (BoostObj != null)
            {
                BoostObj.SetActive(false);
            }
            if (SelectedObj != null)
            {
                SelectedObj.Hide(0);
            }

        }
        void PlaySkillBlur()
        {
            GetComponent<PlayerBlur>().Play(1.0f);
        }

        void SetMatColor(Color c)
        {
            foreach (MeshRenderer r in PlayerRenders)
            {
                // Reading material gives each renderer its own material instance. _TintColor is
                // preferred and _Color is the fallback; renderers with neither are left unchanged.
                if (r.material.HasProperty("_TintColor"))
                {
                    r.material.SetColor("_TintColor", c);
                }
                else if (r.material.HasProperty("_Color"))
                {
                    r.material.SetColor("_Color", c);
                }
            }
        }


        void OnDestroy()
        {
            // Must mirror the attachments in Awake; otherwise the dispatcher singleton keeps
            // calling handlers of a destroyed component.
            Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.StrengthStart, this.OnStrengthStart);
            Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.PlayBlur, this.OnPlayBlur);
        }
    }


}
