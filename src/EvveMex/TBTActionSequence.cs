/*
 * Current is kept in the working data between ticks, so the sequence carries on from the child it
 * stopped at. Evaluate asks only that child, not the children after it.
 */
namespace EvveMex
{
    /// <summary>
    /// Runs its children one after another; FINISHED after the last one, then starts over.
    /// </summary>
    public class TBTActionSequence : TBTAction
    {
        private class SequenceContext
        {
            public int Current;
        }

        protected override bool onEvaluate(TBTWorkingData wData)
        {
            SequenceContext context = getContext<SequenceContext>(wData);
            return context.Current < m_Children.Count && m_Children[context.Current].Evaluate(wData);
        }

        protected override int onUpdate(TBTWorkingData wData)
        {
            SequenceContext context = getContext<SequenceContext>(wData);
            // A finished child moves the sequence on, but the parent still gets RUNNING until the
            // last child ends; e.g. with 3 children, finishing child 0 sets Current to 1.
            if (m_Children[context.Current].Update(wData) == RUNNING)
                return RUNNING;
            context.Current++;
            if (context.Current < m_Children.Count)
                return RUNNING;
            context.Current = 0;
            return FINISHED;
        }

        protected override void onTransition(TBTWorkingData wData)
        {
            SequenceContext context = getContext<SequenceContext>(wData);
            // Only the current child gets a Transition, because earlier children have finished and
            // later ones have not started.
            m_Children[context.Current].Transition(wData);
            context.Current = 0;
        }
    }
}
