/*
 * Turns avatar ids from configuration into UMA assets and scene objects. Init must run first,
 * because it creates the persistent UMA kit and wires up the generator and mesh combiner that
 * MatchAvatarPlayer reads through Generator. GetAvatarData resolves the body, suit group, hand and
 * backpack ids into an ordered AvatarPart list. GetPart and GetRace load the matching slot,
 * overlay and race assets. CreateAvatarPlayer hands the data to a new MatchAvatarPlayer, which
 * loads it over several frames.
 */
using UnityEngine;
using message;
using System.Collections.Generic;
using UMA;
using System;
using static AvatarConfig;

namespace Game
{
	public class AvatarResMgr: Singleton<AvatarResMgr>
	{
        private UMAGenerator generator;

        private GameObject UMAKit;

		UnityEngine.RuntimeAnimatorController animController;

		/// <summary>
		/// Returns "male" for every race value, so GetRace loads the same race asset whatever race
		/// is passed.
		/// </summary>
		public string GetRaceName(int race)
		{
            return "male";
		}

		public string GetSuitName(int race)
		{
            return "hong";
		}

        /// <summary>
        /// This is null until Init runs, and each MatchAvatarPlayer takes its generator from here.
        /// </summary>
        public UMAGenerator Generator
        {
            get
            {
                return generator;
            }
        }

        public void Init()
		{
			if (UMAKit == null) {

				UMAKit = GameObject.Instantiate (Singleton<ResMgr>.Instance.GetObj ("Avatar/UMAKit")) as GameObject;
				// The kit is kept across scene loads because every avatar built later uses this
				// generator.
				GameObject.DontDestroyOnLoad (UMAKit);

                generator = UMAKit.transform.FindChild("UMAGenerator").gameObject.GetComponent<UMAGenerator>();

                GameMeshCombiner mcb = UMAKit.transform.FindChild("UMADefaultMeshCombiner").gameObject.AddComponent<GameMeshCombiner>();
                generator.meshCombiner = mcb;

				animController =Singleton<ResMgr>.Instance.GetObj("Match/MatchPlayerAnimation") as RuntimeAnimatorController;

				UMAKit.SetActive(true);
            }
		}

		/// <summary>
		/// Logs and returns null when the part is null or when its Model slot asset or its Tex
		/// overlay asset is missing. Otherwise it wraps the slot asset in a new SlotData and
		/// attaches the overlay.
		/// </summary>
		public SlotData GetPart(AvatarPart part)
		{
            if(part==null)
            {
                Debuger.Log("part is null:", LogColor.red);
                return null;
            }
			SlotDataAsset partSlotAsset = Singleton<ResMgr>.Instance.GetObj("Avatar/Slots/" + part.Model) as SlotDataAsset;
			SlotData partSlotData = partSlotAsset == null ? null : new SlotData(partSlotAsset);
            if (partSlotData == null)
			{
                Debuger.Log("SlotData is null. model:" + part.Model, LogColor.red);
                return null;
            }
			OverlayDataAsset modelOverlayAsset = Singleton<ResMgr>.Instance.GetObj("Avatar/Overlays/" + part.Tex) as OverlayDataAsset;
			if (modelOverlayAsset == null)
			{
                Debuger.Log("OverlayDataAsset is null. tex: " + part.Tex, LogColor.red);
                return null;
            }
			OverlayData modelOverlayData = new OverlayData(modelOverlayAsset);
			partSlotData.AddOverlay(modelOverlayData);
			return partSlotData;
		}

		public RaceData GetRace(int race)
		{
			return Singleton<ResMgr>.Instance.GetObj("Avatar/Races/" + GetRaceName(race)) as RaceData;
		}

		/// <summary>
		/// Logs and returns null when the body or the suit's part group is missing. Parts are added
		/// in the order hair, head, hand, cloth, pants, shoes, backpack. Ids with no resource are
		/// skipped, so the list holds at most seven parts and any later part moves up an index.
		/// </summary>
		public PlayerAvatarData GetAvatarData(int body, int suitid, int level, int race,int hand=-1, int back=-1)
		{
            PlayerAvatarData avatarData = new PlayerAvatarData();
            avatarData.Race = race;

		    string raceStr = Singleton<AvatarResMgr>.Instance.GetRaceName(race);

		    string suitStr = Singleton<AvatarResMgr>.Instance.GetSuitName(race);

		    string bodyStr = body.ToString();


		    List<AvatarPart> parts = new List<AvatarPart>();

		    AvatarConfig.Body bodydata = ConfigManager.GetBody(body);

		    if (bodydata == null)
		    {
		        Debuger.Log("bodydata is null:  " + body, LogColor.red);
		        return null;
		    }

            int groupPart=ConfigManager.GetSuit(suitid, level);

		    Partgroup g = ConfigManager.GetPartgroup(groupPart);

		    if (g == null)
		    {
		        Debuger.Log("Partgroup is null:  " + groupPart, LogColor.red);
		        return null;
		    }

		    // The skin part is kept out of parts, and MatchAvatarPlayer uses its Tex as the body
		    // texture.
		    avatarData.BodyPart = ConfigManager.GetPartRes(bodydata.Skin, race);

            // A positive group id overrides the body default: with g.Hair 0 and bodydata.Hair 5,
            // hair 5 is used.
            if (g.Hair>0)
            {
                GetPartResByID(parts, g.Hair, race);
            }
            else
            {
                GetPartResByID(parts, bodydata.Hair, race);
            }

            if (g.Head>0)
            {
                GetPartResByID(parts, g.Head, race);
            }
            else
            {
                GetPartResByID(parts, bodydata.Head, race);
            }

            // The hand comes from the argument first, then the group, then the body. An id that
            // has a hand config entry is first replaced by that entry's Partid, so Hand stores the
            // resolved part id.
            AvatarConfig.Hand handcfg = ConfigManager.GetHand(hand);
            if(handcfg!=null)
            {
                hand = handcfg.Partid;
            }

		    if (hand > 0)
		    {
		        GetPartResByID(parts, hand, race);
		    }
		    else if (g.Hand>0)
		    {
                GetPartResByID(parts, g.Hand, race);
		    }
            else
            {
                GetPartResByID(parts, bodydata.Hand, race);
            }
		    GetPartResByID(parts, g.Cloth, race);
		    GetPartResByID(parts, g.Pants, race);
		    GetPartResByID(parts, g.Shoes, race);

            // The backpack resolves the same way as the hand but has no group or body fallback.
            AvatarConfig.Backpack backcfg = ConfigManager.GetBackpack(back);
            if(backcfg!=null)
            {
                back = backcfg.Partid;
            }
            if (back > 0)
            {
                GetPartResByID(parts, back, race);
            }

            avatarData.Race = race;
            avatarData.Body = body;
            avatarData.parts = parts;
            avatarData.Hand = hand;
            avatarData.Back = back;
            return avatarData;
        }

        /// <summary>
        /// Logs and adds nothing when the id has no resource for this race.
        /// </summary>
        private static void GetPartResByID(List<AvatarPart> parts, int avatarPartID, int race)
        {
            AvatarPart p=ConfigManager.GetPartRes(avatarPartID,race);
            if (p!=null)
            {
                parts.Add(p);
            }
            else
            {
                Debuger.Log("AvatarPart is null:" +avatarPartID,LogColor.red);
            }
        }

        /// <summary>
        /// A missing avatar or a body_id of 0 falls back to body 1, suit 101, level 0 and race 1,
        /// with hand and backpack -1. This builds a default look instead of returning null.
        /// </summary>
        public PlayerAvatarData GetAvatarData(p_user_info e)
        {
            PlayerAvatarData avatardata;
            if (e.avatar==null || e.avatar.body_id == 0)
            {
                #region temp
                if (e.avatar == null)
                {
                    Debuger.Log("body is null:" + e.avatar, LogColor.red);
                }
                else if (e.avatar.body_id == 0)
                {
                    Debuger.Log("body is null:" + e.avatar.body_id, LogColor.red);
                }

                avatardata = Singleton<AvatarResMgr>.Instance.GetAvatarData(1, 101,0, 1, -1, -1);
                #endregion
            }
            else
            {
                avatardata = Singleton<AvatarResMgr>.Instance.GetAvatarData(e.avatar.body_id, e.avatar.suit_id,e.avatar.suit_level,  e.avatar.race, e.avatar.hand_id, e.avatar.backpack_id);
            }
            return avatardata;
        }

		/// <summary>
		/// Returns the component at once, while loading continues in its coroutine and onfinish
		/// runs from there. Wrapping the avatar in a p_user_info gives it the same default
		/// fallback.
		/// </summary>
		public MatchAvatarPlayer CreateAvatarPlayer(p_user_avatar avatardata, Action onfinish=null)
		{
			p_user_info user_info = new p_user_info ();
			user_info.avatar = avatardata;
			PlayerAvatarData playerData= GetAvatarData(user_info);
            MatchPlayer matchplayer = new MatchPlayer();
            matchplayer.AvatarData = playerData;
			GameObject player=new GameObject("body_"+(avatardata == null ? 0 : avatardata.body_id));
            player.AddComponent<MatchAvatarPlayer>().Init(matchplayer, onfinish);
			return player.GetComponent<MatchAvatarPlayer>();
		}
	}
}
