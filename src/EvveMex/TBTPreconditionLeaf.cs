namespace EvveMex
{
    /// <summary>
    /// Condition a node must meet to be picked (TBTAction.SetPrecondition).
    /// </summary>
    public abstract class TBTPreconditionLeaf
    {
        public abstract bool IsTrue(TBTWorkingData wData);
    }
}
