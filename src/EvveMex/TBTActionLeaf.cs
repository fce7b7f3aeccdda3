namespace EvveMex
{
    /// <summary>
    /// Action at the end of a branch: onEnter on its first tick, onExecute every tick, onExit when
    /// it finishes or is left by a transition.
    /// </summary>
    public abstract class TBTActionLeaf : TBTAction
    {
        private class LeafContext
        {
            public bool Running;
            public object UserData;
        }

        protected override int onUpdate(TBTWorkingData wData)
        {
            LeafContext context = getContext<LeafContext>(wData);
            if (!context.Running)
            {
                context.Running = true;
                onEnter(wData);
            }
            int status = onExecute(wData);
            if (status == FINISHED)
            {
                context.Running = false;
                onExit(wData, status);
            }
            return status;
        }

        protected override void onTransition(TBTWorkingData wData)
        {
            LeafContext context = getContext<LeafContext>(wData);
            if (context.Running)
            {
                context.Running = false;
                onExit(wData, RUNNING);
            }
        }

        /// <summary>
        /// The subclass's own state for this working data, made on first use.
        /// </summary>
        protected T getUserContexData<T>(TBTWorkingData wData) where T : class, new()
        {
            LeafContext context = getContext<LeafContext>(wData);
            if (context.UserData == null)
                context.UserData = new T();
            return (T)context.UserData;
        }

        protected virtual void onEnter(TBTWorkingData wData)
        {
        }

        protected abstract int onExecute(TBTWorkingData wData);

        protected virtual void onExit(TBTWorkingData wData, int runningStatus)
        {
        }
    }
}
