/*
 * Creates one T per closed generic type on the first getInstance call. A double-checked lock makes
 * concurrent first calls share a single instance.
 */
namespace ObviVia
{
    /// <summary>
    /// 单例: 第一次取用时创建唯一的实例
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T m_instance = null;
        private static readonly object m_lock = new object();

        public static T getInstance()
        {
            if (m_instance == null)
            {
                lock (m_lock)
                {
                    if (m_instance == null)
                    {
                        m_instance = new T();
                    }
                }
            }
            return m_instance;
        }
    }
}
