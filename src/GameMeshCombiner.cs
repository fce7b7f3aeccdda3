using UnityEngine;

/// <summary>
/// The game's mesh combiner for the UMA generator (AvatarResMgr adds it to the kit's
/// "UMADefaultMeshCombiner"). No renderer is rebuilt: the meshes and materials set on a
/// character's renderers are kept as they are.
/// </summary>
public class GameMeshCombiner : MonoBehaviour
{
}
