namespace EvveMex
{
    /// <summary>
    /// The behaviour-tree library's name for Singleton: both answer the same instance of T.
    /// </summary>
    public class TSingleton<T> where T : class, new()
    {
        public static T Instance
        {
            get { return Singleton<T>.Instance; }
        }
    }
}
