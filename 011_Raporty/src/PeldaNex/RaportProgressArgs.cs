using System;

namespace PeldaNex
{
    /// <summary>
    /// Progress of a report: Done steps out of Max, with the name of the step.
    /// </summary>
    public class RaportProgressArgs : EventArgs
    {
        private int done;
        private int max;
        private string text;

        public RaportProgressArgs(int done, int max, string text)
        {
            this.done = done;
            this.max = max;
            this.text = text;
        }
        public int Done { get { return done; } }
        public int Max { get { return max; } }
        public string Text { get { return text; } }
    }
}
