using System.Collections.Generic;

namespace EvveMex
{
    /// <summary>
    /// Blackboard handed to every node of a tree; also keeps each node's running state for it.
    /// </summary>
    public class TBTWorkingData
    {
        internal Dictionary<TBTAction, object> m_Context = new Dictionary<TBTAction, object>();

        public T As<T>() where T : TBTWorkingData
        {
            return (T)this;
        }
    }
}
