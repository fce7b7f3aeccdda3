using System.Collections.Generic;

namespace EvveMex
{
    /// <summary>
    /// Behaviour-tree node. Each player's state in a node lives in that player's working data,
    /// keyed by the node, so one node can sit in several branches and serve several players.
    /// </summary>
    public abstract class TBTAction
    {
        public const int RUNNING = 0;
        public const int FINISHED = 1;

        protected List<TBTAction> m_Children = new List<TBTAction>();
        private TBTPreconditionLeaf m_Precondition;

        public TBTAction AddChild(TBTAction child)
        {
            m_Children.Add(child);
            return this;
        }

        public void SetPrecondition(TBTPreconditionLeaf precondition)
        {
            m_Precondition = precondition;
        }

        /// <summary>
        /// True when the precondition holds and the node has a child (or work) it can run now.
        /// </summary>
        public bool Evaluate(TBTWorkingData wData)
        {
            return (m_Precondition == null || m_Precondition.IsTrue(wData)) && onEvaluate(wData);
        }

        /// <summary>
        /// One tick after a true Evaluate; gives RUNNING or FINISHED.
        /// </summary>
        public int Update(TBTWorkingData wData)
        {
            return onUpdate(wData);
        }

        /// <summary>
        /// Leaves whatever runs below this node, so another branch can be picked.
        /// </summary>
        public void Transition(TBTWorkingData wData)
        {
            onTransition(wData);
        }

        protected virtual bool onEvaluate(TBTWorkingData wData)
        {
            return true;
        }

        protected abstract int onUpdate(TBTWorkingData wData);

        protected abstract void onTransition(TBTWorkingData wData);

        protected T getContext<T>(TBTWorkingData wData) where T : class, new()
        {
            object context;
            if (!wData.m_Context.TryGetValue(this, out context))
            {
                context = new T();
                wData.m_Context[this] = context;
            }
            return (T)context;
        }
    }
}
