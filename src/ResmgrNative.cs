using System.Collections.Generic;
using LocalVersion;

/// <summary>
/// Keeper of the local asset-bundle version list; used only when GlobalCfg.useBundle is set.
/// </summary>
public class ResmgrNative
{
    public static ResmgrNative Instance = new ResmgrNative();

    public VerInfo verLocal = new VerInfo();

    public List<string> taskState = new List<string>();
}
