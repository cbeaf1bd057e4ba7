using System;

namespace PeldaNex
{
    /// <summary>
    /// Progress of a report: Done steps out of Max (the text names the step).
    /// </summary>
    public class RaportProgressArgs : EventArgs
    {
        private int done;
        private int max;

        public RaportProgressArgs(int done, int max, string text)
        {
            this.done = done;
            this.max = max;
        }
        public int Done { get { return done; } }
        public int Max { get { return max; } }
    }
}
