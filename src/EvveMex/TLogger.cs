/*
 * INFO sends messages through the shared TSingleton instance, so listeners must be added to that
 * instance. With no listeners, INFO does nothing.
 */
using System.Collections.Generic;

namespace EvveMex
{
    /// <summary>
    /// The behaviour-tree library's logger: hands each message to the registered listeners.
    /// </summary>
    public class TLogger
    {
        public enum LOGGER_CHANNEL
        {
            ERROR,
            INFO,
            WARNING
        }

        /// <summary>
        /// Listeners are called in the order they were added; one added twice is called twice.
        /// </summary>
        private List<TILoggerListener> m_listeners = new List<TILoggerListener>();

        public void AddLogListener(TILoggerListener listener)
        {
            m_listeners.Add(listener);
        }

        public static void INFO(string msg)
        {
            foreach (TILoggerListener listener in TSingleton<TLogger>.Instance.m_listeners)
            {
                listener.log(msg, LOGGER_CHANNEL.INFO);
            }
        }
    }
}
