namespace Game
{
    /// <summary>
    /// The global Debuger under the name the Game namespace uses.
    /// </summary>
    public class Debuger : global::Debuger
    {
    }
}
