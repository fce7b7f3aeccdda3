/// <summary>
/// Names of the adjustment bones that RaceBoneData scales, in its fixed index order: position,
/// spine1, spine, then left/right calf, thigh, clavicle, forearm and upper arm.
/// </summary>
public class ExportBoneData
{
    public static string[] bones = new string[]
    {
        "PositionAdjust", "Spine1Adjust", "SpineAdjust",
        "LeftCalfAdjust", "RightCalfAdjust", "LeftThighAdjust", "RightThighAdjust",
        "LeftClavicleAdjust", "RightClavicleAdjust", "LeftForearmAdjust", "RightForearmAdjust",
        "LeftUpperArmAdjust", "RightUpperArmAdjust"
    };
}
