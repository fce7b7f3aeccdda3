namespace GCore
{
    /// <summary>
    /// An absolute game time in seconds (the match clock), as motion plans take it.
    /// </summary>
    public struct TimeAbs
    {
        public float Seconds;

        public TimeAbs(float seconds)
        {
            Seconds = seconds;
        }
    }
}
