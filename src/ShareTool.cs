using UnityEngine;

/// <summary>
/// The lobby's share hook for the platform SDK; nothing calls into it here.
/// </summary>
public class ShareTool : MonoBehaviour
{
}
