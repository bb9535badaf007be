/// <summary>
/// Lazy single instance, used as a base class (X.instance) and as Singleton&lt;X&gt;.instance.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T m_cInstance;

    public static T instance
    {
        get
        {
            if (m_cInstance == null)
            {
                m_cInstance = new T();
            }
            return m_cInstance;
        }
    }
}
