/// <summary>
/// One lazily created instance per type, made on first use of Instance.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T m_instance;

    public static T Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new T();
            }
            return m_instance;
        }
    }
}
