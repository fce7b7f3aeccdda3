// Stand-in for UMA (Unity Multipurpose Avatar): keeps the recipe, slots and overlays the game sets; the
// generator builds no mesh: on its next Update it gives the avatar an empty "UMARenderer" child with a
// SkinnedMeshRenderer, an Animator running the avatar's controller and a bone-adjustment skeleton,
// then fires CharacterCreated.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UMA
{
    public class SlotDataAsset : ScriptableObject
    {
    }

    public class OverlayDataAsset : ScriptableObject
    {
    }

    public class RaceData : ScriptableObject
    {
    }

    public class OverlayData
    {
        public OverlayDataAsset asset;

        public OverlayData(OverlayDataAsset asset)
        {
            this.asset = asset;
        }
    }

    public class SlotData
    {
        public SlotDataAsset asset;
        public List<OverlayData> overlayList = new List<OverlayData>();

        public SlotData(SlotDataAsset asset)
        {
            this.asset = asset;
        }

        public void AddOverlay(OverlayData overlayData)
        {
            overlayList.Add(overlayData);
        }
    }

    public static class UMAUtils
    {
        public static int StringToHash(string name)
        {
            // string.GetHashCode here, unlike UMA, which uses Animator.StringToHash: these hashes
            // differ from Animator's and, on .NET Core, from one run to the next.
            return name.GetHashCode();
        }
    }

    /// <summary>Bone adjustments by name hash; no bones exist, so they are only kept.</summary>
    public class UMASkeleton
    {
        public Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
        public Dictionary<int, Vector3> scales = new Dictionary<int, Vector3>();

        public void SetPosition(int nameHash, Vector3 position)
        {
            positions[nameHash] = position;
        }

        public void SetScale(int nameHash, Vector3 scale)
        {
            scales[nameHash] = scale;
        }
    }

    public class UMADataEvent
    {
        private Action<UMAData> m_listeners;

        public void AddListener(Action<UMAData> listener)
        {
            m_listeners += listener;
        }

        public void Invoke(UMAData data)
        {
            if (m_listeners != null)
            {
                m_listeners(data);
            }
        }
    }

    public class UMAData
    {
        public UMARecipe umaRecipe;
        public UMAGenerator umaGenerator;
        public UMASkeleton skeleton;
        internal UMADynamicAvatar m_avatar;

        public class UMARecipe
        {
            public SlotData[] slotDataList;
            public RaceData raceData;

            public void SetRace(RaceData raceData)
            {
                this.raceData = raceData;
            }
        }
    }

    public class UMAGenerator : MonoBehaviour
    {
        public MonoBehaviour meshCombiner;
        private readonly List<UMAData> m_dirty = new List<UMAData>();

        internal void addDirtyUMA(UMAData umaData)
        {
            if (!m_dirty.Contains(umaData))
            {
                m_dirty.Add(umaData);
            }
        }

        // One character per frame, as UMA spreads its work over frames.
        private void Update()
        {
            if (m_dirty.Count == 0)
            {
                return;
            }
            UMAData data = m_dirty[0];
            m_dirty.RemoveAt(0);
            if (data.m_avatar != null)
            {
                data.m_avatar.Build();
            }
        }
    }

    public class UMADynamicAvatar : MonoBehaviour
    {
        public UMAData umaData;
        public UMAGenerator umaGenerator;
        public RuntimeAnimatorController animationController;
        public UMADataEvent CharacterCreated;

        public void Initialize()
        {
            if (umaData == null)
            {
                umaData = new UMAData();
                umaData.m_avatar = this;
            }
        }

        public void UpdateNewRace()
        {
            umaGenerator.addDirtyUMA(umaData);
        }

        internal void Build()
        {
            GameObject renderer = new GameObject("UMARenderer");
            renderer.transform.parent = transform;
            renderer.AddComponent<SkinnedMeshRenderer>();
            Animator animator = GetComponent<Animator>();
            if (animator == null)
            {
                animator = gameObject.AddComponent<Animator>();
            }
            animator.runtimeAnimatorController = animationController;
            umaData.skeleton = new UMASkeleton();
            if (CharacterCreated != null)
            {
                CharacterCreated.Invoke(umaData);
            }
        }
    }
}
