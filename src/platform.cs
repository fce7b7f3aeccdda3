using UnityEngine;

/// <summary>
/// Name of the platform folder in the asset bundle paths.
/// </summary>
public static class platform
{
    public static string platformString = Application.platform.ToString();
}
