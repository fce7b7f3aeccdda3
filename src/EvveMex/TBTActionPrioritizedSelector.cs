/*
 * Evaluate checks the children from the top on every tick, so Selected is worked out again each
 * time while Current remembers the child that was running. Update compares the two and calls
 * Transition on the old child before switching. Update expects Evaluate to have returned true on
 * the same tick.
 */
namespace EvveMex
{
    /// <summary>
    /// Runs the first child whose Evaluate holds; a higher child that comes to hold takes over from
    /// the running one.
    /// </summary>
    public class TBTActionPrioritizedSelector : TBTAction
    {
        private class SelectorContext
        {
            /// <summary>
            /// Index picked by the latest Evaluate; -1 when no child holds.
            /// </summary>
            public int Selected = -1;
            /// <summary>
            /// Index of the child being run; -1 before the first Update and after a child finishes.
            /// </summary>
            public int Current = -1;
        }

        protected override bool onEvaluate(TBTWorkingData wData)
        {
            SelectorContext context = getContext<SelectorContext>(wData);
            context.Selected = -1;
            for (int i = 0; i < m_Children.Count; i++)
            {
                if (m_Children[i].Evaluate(wData))
                {
                    context.Selected = i;
                    return true;
                }
            }
            return false;
        }

        protected override int onUpdate(TBTWorkingData wData)
        {
            SelectorContext context = getContext<SelectorContext>(wData);
            // E.g. child 2 is running and child 0 now holds: child 2 gets Transition so its leaf
            // can exit, then child 0 runs.
            if (context.Current != context.Selected)
            {
                if (context.Current >= 0)
                    m_Children[context.Current].Transition(wData);
                context.Current = context.Selected;
            }
            int status = m_Children[context.Current].Update(wData);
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
