namespace GCore
{
    /// <summary>
    /// The global Debuger under the name the GCore namespace uses.
    /// </summary>
    public class Debuger : global::Debuger
    {
    }
}
