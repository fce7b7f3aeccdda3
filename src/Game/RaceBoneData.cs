/*
 * Holds fixed body-shape presets for UMA skeletons. A static constructor turns thirteen bone names
 * from ExportBoneData.bones into UMA hashes once. Each public Init method then writes a hard-coded
 * scale and position to those same thirteen bones of the skeleton it is given. Every preset writes
 * both values for all thirteen bones, so applying one preset after another leaves nothing of the
 * first on these bones. The methods keep no state of their own beyond the hashes and can be called
 * in any order.
 */
using UMA;
using UnityEngine;

namespace Game
{
    public class RaceBoneData
    {
        /// <summary>
        /// Hash keys for the adjusted bones. They are protected so derived classes can address the
        /// same bones, and they are written only by InitHash.
        /// </summary>
        protected static int spine1AdjustHash;
        protected static int spineAdjustHash;
        protected static int LCalfAdjustHash;
        protected static int RCalfAdjustHash;
        protected static int LThighAdjustHash;
        protected static int RThighAdjustHash;
        protected static int LClavicleAdjustHash;
        protected static int RClavicleAdjustHash;
        protected static int LForearmAdjustHash;
        protected static int RForearmAdjustHash;
        protected static int LUpperArmAdjustHash;
        protected static int RUpperArmAdjustHash;
        protected static int PositionAdjustHash;

        /// <summary>
        /// C# runs a static constructor before the first access to any static member, so the hashes
        /// are ready before any Init method reads them.
        /// </summary>
        static RaceBoneData()
        {
            InitHash();
        }

        private static void InitHash()
        {
            // ExportBoneData.bones must hold at least thirteen entries. Index 1 feeds
            // spine1AdjustHash and index 2 feeds spineAdjustHash, so the index, not the order of
            // these lines, decides which bone each field names.
            PositionAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[0]);
            spineAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[2]);
            spine1AdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[1]);
            LCalfAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[3]);
            RCalfAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[4]);
            LThighAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[5]);
            RThighAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[6]);
            LClavicleAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[7]);
            RClavicleAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[8]);
            LForearmAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[9]);
            RForearmAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[10]);
            LUpperArmAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[11]);
            RUpperArmAdjustHash = UMAUtils.StringToHash(ExportBoneData.bones[12]);
        }

        /// <summary>
        /// 飞龙战士
        /// </summary>
        /// <param name="skeleton"></param>
        public static void Initzhongfeng2(UMASkeleton skeleton)
        {
            // The position bone keeps unit scale in every preset. Only its x position differs
            // between presets (-0.818 here, -0.87 in Initzhongfeng1), while y stays 0 and z stays
            // 0.016 throughout.
            skeleton.SetScale(PositionAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(PositionAdjustHash, new Vector3(-0.818f, 0, 0.016f));

            // Both spine bones are scaled above 1 on x and below 1 on y and z, and spine1 departs
            // furthest from unit scale.
            skeleton.SetScale(spine1AdjustHash, new Vector3(1.125f, 0.846f, 0.95f));
            skeleton.SetPosition(spine1AdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(spineAdjustHash, new Vector3(1.012f, 0.889f, 0.9f));
            skeleton.SetPosition(spineAdjustHash, new Vector3(0, 0, 0));

            // Unit scale and zero position are written explicitly so that a previously applied
            // preset's calf values are replaced rather than kept.
            skeleton.SetScale(LCalfAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(LCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RCalfAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(RCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LThighAdjustHash, new Vector3(1, 0.95f, 0.95f));
            skeleton.SetPosition(LThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RThighAdjustHash, new Vector3(1, 0.95f, 0.95f));
            skeleton.SetPosition(RThighAdjustHash, new Vector3(0, 0, 0));

            // The sides are not mirrored here: the left clavicle gets (1.098, 1.241, 1.014) and
            // the right gets (1.1, 1.12, 1.12).
            skeleton.SetScale(LClavicleAdjustHash, new Vector3(1.098f, 1.241f, 1.014f));
            skeleton.SetPosition(LClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RClavicleAdjustHash, new Vector3(1.1f, 1.12f, 1.12f));
            skeleton.SetPosition(RClavicleAdjustHash, new Vector3(0, 0, 0));

            // The right forearm's x scale of 0.862 recurs in every preset, while the left
            // forearm's x varies between 0.848 and 0.993 across them.
            skeleton.SetScale(LForearmAdjustHash, new Vector3(0.848f, 1.002f, 1.019f));
            skeleton.SetPosition(LForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RForearmAdjustHash, new Vector3(0.862f, 1, 1));
            skeleton.SetPosition(RForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LUpperArmAdjustHash, new Vector3(1.006f, 1.235f, 1.159f));
            skeleton.SetPosition(LUpperArmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RUpperArmAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(RUpperArmAdjustHash, new Vector3(0, 0, 0));
        }

        /// <summary>
        /// 飞龙前锋
        /// </summary>
        /// <param name="skeleton"></param>
        public static void Initzhongfeng1(UMASkeleton skeleton)
        {
            // This preset scales y and z by 0.85 to 0.95 across the spine, legs and arms, while
            // both clavicles stay at unit scale.
            skeleton.SetScale(PositionAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(PositionAdjustHash, new Vector3(-0.87f, 0, 0.016f));

            skeleton.SetScale(spine1AdjustHash, new Vector3(1f, 0.9f, 0.9f));
            skeleton.SetPosition(spine1AdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(spineAdjustHash, new Vector3(1f, 0.85f, 0.9f));
            skeleton.SetPosition(spineAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LCalfAdjustHash, new Vector3(1, 0.9f, 0.9f));
            skeleton.SetPosition(LCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RCalfAdjustHash, new Vector3(1, 0.9f, 0.9f));
            skeleton.SetPosition(RCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LThighAdjustHash, new Vector3(1, 0.95f, 0.95f));
            skeleton.SetPosition(LThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RThighAdjustHash, new Vector3(1, 0.95f, 0.95f));
            skeleton.SetPosition(RThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LClavicleAdjustHash, new Vector3(1f, 1f, 1f));
            skeleton.SetPosition(LClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RClavicleAdjustHash, new Vector3(1f, 1f, 1f));
            skeleton.SetPosition(RClavicleAdjustHash, new Vector3(0, 0, 0));

            // Unlike Initzhongfeng2, the left and right arms here are exact copies: 0.862 on
            // forearm x and 0.93 on y and z.
            skeleton.SetScale(LForearmAdjustHash, new Vector3(0.862f, 0.93f, 0.93f));
            skeleton.SetPosition(LForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RForearmAdjustHash, new Vector3(0.862f, 0.93f, 0.93f));
            skeleton.SetPosition(RForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LUpperArmAdjustHash, new Vector3(1f, 0.93f, 0.93f));
            skeleton.SetPosition(LUpperArmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RUpperArmAdjustHash, new Vector3(1f, 0.93f, 0.93f));
            skeleton.SetPosition(RUpperArmAdjustHash, new Vector3(0, 0, 0));
        }

        /// <summary>
        /// 火威翔龙
        /// </summary>
        /// <param name="skeleton"></param>
        public static void Inithouwei1(UMASkeleton skeleton)
        {
            // This preset is mostly unit scale. It departs from 1 on spine1 (1.1 on x and z), on
            // the left thigh (1.1 on y and z, against 1.0 on the right) and on both forearms.
            skeleton.SetScale(PositionAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(PositionAdjustHash, new Vector3(-0.893f, 0, 0.016f));

            skeleton.SetScale(spine1AdjustHash, new Vector3(1.1f, 1f, 1.1f));
            skeleton.SetPosition(spine1AdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(spineAdjustHash, new Vector3(1f, 1f, 1f));
            skeleton.SetPosition(spineAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LCalfAdjustHash, new Vector3(1, 1f, 1f));
            skeleton.SetPosition(LCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RCalfAdjustHash, new Vector3(1, 1f, 1f));
            skeleton.SetPosition(RCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LThighAdjustHash, new Vector3(1, 1.1f, 1.1f));
            skeleton.SetPosition(LThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RThighAdjustHash, new Vector3(1, 1.0f, 1.0f));
            skeleton.SetPosition(RThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LClavicleAdjustHash, new Vector3(1, 1f, 1f));
            skeleton.SetPosition(LClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RClavicleAdjustHash, new Vector3(1, 1f, 1f));
            skeleton.SetPosition(RClavicleAdjustHash, new Vector3(0, 0, 0));

            // The left forearm is the only bone here scaled below 1 on z, at 0.83, while the right
            // forearm keeps the shared 0.862 on x.
            skeleton.SetScale(LForearmAdjustHash, new Vector3(0.993f, 1.047f, 0.83f));
            skeleton.SetPosition(LForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RForearmAdjustHash, new Vector3(0.862f, 1, 1));
            skeleton.SetPosition(RForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LUpperArmAdjustHash, new Vector3(1f, 1f, 1f));
            skeleton.SetPosition(LUpperArmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RUpperArmAdjustHash, new Vector3(1f, 1f, 1f));
            skeleton.SetPosition(RUpperArmAdjustHash, new Vector3(0, 0, 0));
        }

        /// <summary>
        /// 百胜翔龙
        /// </summary>
        /// <param name="skeleton"></param>
        public static void Inithouwei2(UMASkeleton skeleton)
        {
            // Most bones here are scaled above 1 on y and z, up to 1.326, with spine1 y at 0.979
            // as the exception. This is the first preset in the class that gives the arms position
            // offsets.
            skeleton.SetScale(PositionAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(PositionAdjustHash, new Vector3(-0.837f, 0, 0.016f));

            skeleton.SetScale(spine1AdjustHash, new Vector3(1.176f, 0.979f, 1.3f));
            skeleton.SetPosition(spine1AdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(spineAdjustHash, new Vector3(1f, 1.2f, 1.15f));
            skeleton.SetPosition(spineAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LCalfAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(LCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RCalfAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(RCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LThighAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(LThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RThighAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(RThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LClavicleAdjustHash, new Vector3(1.001f, 1.326f, 1.087f));
            skeleton.SetPosition(LClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RClavicleAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(RClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LForearmAdjustHash, new Vector3(0.89f, 1.21f, 1.16f));
            // The arm offsets differ between sides mainly in the sign of z: the forearms sit at
            // 0.021 and -0.022, and the upper arms at exactly plus and minus 0.038.
            skeleton.SetPosition(LForearmAdjustHash, new Vector3(-0.011f, 0.007f, 0.021f));

            skeleton.SetScale(RForearmAdjustHash, new Vector3(0.862f, 1.2f, 1.2f));
            skeleton.SetPosition(RForearmAdjustHash, new Vector3(-0.011f, 0.007f, -0.022f));

            // The upper-arm scales are not symmetric: the left gets (1.017, 1.326, 1.253) and the
            // right gets (1, 1.3, 1.3), even though their offsets mirror.
            skeleton.SetScale(LUpperArmAdjustHash, new Vector3(1.017f, 1.326f, 1.253f));
            skeleton.SetPosition(LUpperArmAdjustHash, new Vector3(-0.022f, 0.008f, 0.038f));

            skeleton.SetScale(RUpperArmAdjustHash, new Vector3(1, 1.3f, 1.3f));
            skeleton.SetPosition(RUpperArmAdjustHash, new Vector3(-0.022f, 0.008f, -0.038f));
        }

        /// <summary>
        /// 火云翔龙
        /// </summary>
        /// <param name="skeleton"></param>
        public static void Initqianfeng1(UMASkeleton skeleton)
        {
            // This preset applies 0.85 on y and z to the spine, calves, thighs, forearms and upper
            // arms, while the clavicles stay at unit scale.
            skeleton.SetScale(PositionAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(PositionAdjustHash, new Vector3(-0.856f, 0, 0.016f));

            skeleton.SetScale(spine1AdjustHash, new Vector3(1, 0.85f, 0.85f));
            skeleton.SetPosition(spine1AdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(spineAdjustHash, new Vector3(1, 0.85f, 0.85f));
            skeleton.SetPosition(spineAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LCalfAdjustHash, new Vector3(1, 0.85f, 0.85f));
            skeleton.SetPosition(LCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RCalfAdjustHash, new Vector3(1, 0.85f, 0.85f));
            skeleton.SetPosition(RCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LThighAdjustHash, new Vector3(1, 0.85f, 0.85f));
            skeleton.SetPosition(LThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RThighAdjustHash, new Vector3(1, 0.85f, 0.85f));
            skeleton.SetPosition(RThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LClavicleAdjustHash, new Vector3(1f, 1f, 1f));
            skeleton.SetPosition(LClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RClavicleAdjustHash, new Vector3(1f, 1f, 1f));
            skeleton.SetPosition(RClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LForearmAdjustHash, new Vector3(0.862f, 0.85f, 0.85f));
            skeleton.SetPosition(LForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RForearmAdjustHash, new Vector3(0.862f, 0.85f, 0.85f));
            skeleton.SetPosition(RForearmAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LUpperArmAdjustHash, new Vector3(1f, 0.85f, 0.85f));
            // The upper arms are the only bones here with position offsets: x and y are equal on
            // both sides, and z is mirrored at plus and minus 0.008.
            skeleton.SetPosition(LUpperArmAdjustHash, new Vector3(0.005f, -0.002f, -0.008f));

            skeleton.SetScale(RUpperArmAdjustHash, new Vector3(1f, 0.85f, 0.85f));
            skeleton.SetPosition(RUpperArmAdjustHash, new Vector3(0.005f, -0.002f, 0.008f));
        }

        /// <summary>
        /// 流韵翔龙
        /// </summary>
        /// <param name="skeleton"></param>
        public static void Initqianfeng2(UMASkeleton skeleton)
        {
            // Several values are shared with other presets: both clavicle and both upper-arm
            // scales match Initzhongfeng2, and both forearm scales match Inithouwei2.
            skeleton.SetScale(PositionAdjustHash, new Vector3(1, 1, 1));
            skeleton.SetPosition(PositionAdjustHash, new Vector3(-0.799f, 0, 0.016f));

            skeleton.SetScale(spine1AdjustHash, new Vector3(1.157f, 0.952f, 1.1f));
            skeleton.SetPosition(spine1AdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(spineAdjustHash, new Vector3(1.03f, 0.971f, 1));
            skeleton.SetPosition(spineAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LCalfAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(LCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RCalfAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(RCalfAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LThighAdjustHash, new Vector3(1, 1.15f, 1.15f));
            skeleton.SetPosition(LThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RThighAdjustHash, new Vector3(1, 1.15f, 1.15f));
            skeleton.SetPosition(RThighAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LClavicleAdjustHash, new Vector3(1.098f, 1.241f, 1.014f));
            skeleton.SetPosition(LClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(RClavicleAdjustHash, new Vector3(1.1f, 1.12f, 1.12f));
            skeleton.SetPosition(RClavicleAdjustHash, new Vector3(0, 0, 0));

            skeleton.SetScale(LForearmAdjustHash, new Vector3(0.89f, 1.21f, 1.16f));
            // The arm offsets are not mirrored here: forearm z is 0.014 and -0.013, and the upper
            // arms get (-0.014, 0.005, 0.034) against (-0.011, 0.004, -0.024).
            skeleton.SetPosition(LForearmAdjustHash, new Vector3(-0.001f, 0f, 0.014f));

            skeleton.SetScale(RForearmAdjustHash, new Vector3(0.862f, 1.2f, 1.2f));
            skeleton.SetPosition(RForearmAdjustHash, new Vector3(-0.001f, 0f, -0.013f));

            skeleton.SetScale(LUpperArmAdjustHash, new Vector3(1.006f, 1.235f, 1.159f));
            skeleton.SetPosition(LUpperArmAdjustHash, new Vector3(-0.014f, 0.005f, 0.034f));

            skeleton.SetScale(RUpperArmAdjustHash, new Vector3(1, 1.2f, 1.2f));
            skeleton.SetPosition(RUpperArmAdjustHash, new Vector3(-0.011f, 0.004f, -0.024f));
        }
    }
}
