/*
 * Loads one UMA avatar onto its own GameObject from a MatchPlayer's PlayerAvatarData. Init creates
 * an empty recipe with eight slots, binds the shared generator from AvatarResMgr, subscribes
 * OnAvatarCreated and then starts InitBody. InitBody sets the race, fills one slot per frame, asks
 * UMA to build the character and then calls the finish callback. OnAvatarCreated runs when UMA
 * reports the character built: it applies the body texture, passes the Animator to MatchPlayer,
 * sets IsLoaded and scales bones by body id.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using message;

namespace Game
{
    public class MatchAvatarPlayer : MonoBehaviour
    {
        private UMA.UMADynamicAvatar avatar;

        private MatchPlayer player;

        public bool IsLoaded=false;

        public Animator animator;

        private Action finish;

        public void Init(MatchPlayer player, Action onfinish = null)
        {
            this.player = player;
            finish = onfinish;

            this.IsLoaded = false;

            avatar = gameObject.AddComponent<UMA.UMADynamicAvatar>();
            avatar.Initialize();
            UMA.UMAData umaData = avatar.umaData;
            umaData.umaRecipe = new UMA.UMAData.UMARecipe();
            // Eight slots cover GetAvatarData's output, which holds at most seven parts, and part
            // i goes into slot i.
            umaData.umaRecipe.slotDataList = new UMA.SlotData[8];

            avatar.umaGenerator = Singleton<AvatarResMgr>.Instance.Generator;
            umaData.umaGenerator = Singleton<AvatarResMgr>.Instance.Generator;
            avatar.CharacterCreated = new UMA.UMADataEvent();

            avatar.CharacterCreated.AddListener(OnAvatarCreated);

            StartCoroutine(InitBody());
        }

        void OnAvatarCreated(UMA.UMAData data)
        {
            // The generated mesh renderer is taken from the first child, and layer 8 is set on
            // that child only.
            this.transform.GetChild(0).gameObject.layer = 8;
            SkinnedMeshRenderer smr = this.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>();

            Texture tex = Singleton<ResMgr>.Instance.GetObj("avatar/Overlays/" + player.AvatarData.BodyPart.Tex) as Texture;
            smr.material.SetTexture("_BodyTex", tex);
            smr.quality = SkinQuality.Bone4;

            animator = this.GetComponent<Animator>();

            player.ModelLoaded(animator);

            IsLoaded = true;

            // Body ids 1 to 6 each pick exactly one bone scaling, and any other id leaves the
            // skeleton as generated.
            if (player.AvatarData.Body == 1)            //骨骼缩放控制
            {
                Game.RaceBoneData.Initzhongfeng2(data.skeleton);
            }
            else if (player.AvatarData.Body == 2)
            {
                Game.RaceBoneData.Initzhongfeng1(data.skeleton);
            }

            if (player.AvatarData.Body == 3)
            {
                Game.RaceBoneData.Inithouwei1(data.skeleton);
            }
            else if (player.AvatarData.Body == 4)
            {
                Game.RaceBoneData.Inithouwei2(data.skeleton);
            }

            if (player.AvatarData.Body == 5)
            {
                Game.RaceBoneData.Initqianfeng1(data.skeleton);
            }
            else if (player.AvatarData.Body == 6)
            {
                Game.RaceBoneData.Initqianfeng2(data.skeleton);
            }
        }

        System.Collections.IEnumerator InitBody()
        {
            UMA.RaceData race0 = Singleton<AvatarResMgr>.Instance.GetRace(player.AvatarData.Race);

            avatar.umaData.umaRecipe.SetRace(race0);

            // Yielding after each step spreads the asset loading over several frames.
            yield return null;

            UMA.UMAData umaData = avatar.umaData;

            for (int i = 0; i < player.AvatarData.parts.Count; i++)     //角色穿衣服
            {
                AvatarPart part = player.AvatarData.parts[i];
                UMA.SlotData slot = Singleton<AvatarResMgr>.Instance.GetPart(part);
                // A part whose assets fail to load leaves a null slot at its index.
                umaData.umaRecipe.slotDataList[i] = slot;

                yield return null;
            }

            avatar.animationController = MatchUtil.GetAnimatorController();

            avatar.UpdateNewRace();

            yield return null;

            // finish runs once, one frame after UpdateNewRace, without waiting for
            // CharacterCreated, so IsLoaded may still be false inside it.
            if (finish != null)
            {
                finish();
                finish = null;
            }

            // 选人界面隐藏角色的光效(光效随着入场动画显示)
            if (Singleton<GameData>.Instance.CurrentState != GameState.Match && BallerMat != null)
            {
                BallerMat.SetFloat("_Factor", 1);
            }
        }

        /// <summary>
        /// Finds the first SkinnedMeshRenderer below this object and returns its material, or null
        /// before the mesh exists. Renderer.material gives this renderer its own material instance.
        /// </summary>
        private Material BallerMat
        {
            get
            {
                SkinnedMeshRenderer skin = this.transform.GetComponentInChildren<SkinnedMeshRenderer>();
                if (skin == null)
                {
                    Transform root = this.transform.Find("Root");
                    if (root != null)
                    {
                        skin = root.GetComponentInChildren<SkinnedMeshRenderer>();
                    }
                }

                if (skin == null)
                {
                    return null;
                }

                return skin.material;
            }
        }
    }
}
