/*
 * Generic base giving each MonoBehaviour type one static instance. The getters use the registered
 * instance, then search the scene, then create a GameObject named after the type; Awake registers
 * whichever instance woke last, and OnDestroy clears the slot only when it holds the object being
 * destroyed.
 */
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 挂在场景物体上的单例: Awake 时记下自己; 还没有的时候取用, 就新建一个带这个组件的物体
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T m_instance = null;

        public static T Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = Object.FindObjectOfType<T>();
                }
                if (m_instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    T component = go.AddComponent<T>();
                    // AddComponent runs Awake at once, which normally fills m_instance already; if
                    // a subclass Awake skips the base call, the new component is stored here
                    // instead.
                    if (m_instance == null)
                    {
                        m_instance = component;
                    }
                }
                return m_instance;
            }
        }

        public static T instance
        {
            get { return Instance; }
        }

        public static T getInstance()
        {
            return Instance;
        }

        public virtual void Awake()
        {
            m_instance = this as T;
        }

        public virtual void OnDestroy()
        {
            if (m_instance == this)
            {
                m_instance = null;
            }
        }
    }
}
