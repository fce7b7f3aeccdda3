using System.Collections.Generic;

namespace EvveMex
{
    /// <summary>
    /// Draws one of the children that can run, each equally likely, and keeps it until it finishes
    /// or stops holding.
    /// </summary>
    public class TBTActionRandomSelector : TBTAction
    {
        private class SelectorContext
        {
            /// <summary>
            /// Index of the drawn child; -1 means the next Evaluate draws again.
            /// </summary>
            public int Current = -1;
        }

        /// <summary>
        /// Once a child is drawn, Evaluate asks only that child, so no other child is considered
        /// until it finishes or the selector gets a Transition.
        /// </summary>
        protected override bool onEvaluate(TBTWorkingData wData)
        {
            SelectorContext context = getContext<SelectorContext>(wData);
            if (context.Current >= 0)
                return m_Children[context.Current].Evaluate(wData);

            // Every child is evaluated before the draw, so each child's precondition runs even
            // when it is not chosen.
            List<int> ready = new List<int>();
            for (int i = 0; i < m_Children.Count; i++)
            {
                if (m_Children[i].Evaluate(wData))
                    ready.Add(i);
            }
            if (ready.Count == 0)
                return false;
            // The int Range excludes its upper bound: with ready = {0, 2, 3}, it returns 0, 1 or
            // 2, which picks child 0, 2 or 3.
            context.Current = ready[UnityEngine.Random.Range(0, ready.Count)];
            return true;
        }

        protected override int onUpdate(TBTWorkingData wData)
        {
            SelectorContext context = getContext<SelectorContext>(wData);
            int status = m_Children[context.Current].Update(wData);
            // Clearing Current here makes the next Evaluate draw again.
            if (status == FINISHED)
                context.Current = -1;
            return status;
        }

        protected override void onTransition(TBTWorkingData wData)
        {
            SelectorContext context = getContext<SelectorContext>(wData);
            if (context.Current >= 0)
                m_Children[context.Current].Transition(wData);
            context.Current = -1;
        }
    }
}
