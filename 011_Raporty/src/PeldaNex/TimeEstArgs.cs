using System;

namespace PeldaNex
{
    public class TimeEstArgs : EventArgs
    {
        private long time;

        /// <summary>
        /// Carries a long time value; a null argument leaves Time at 0, the field's default.
        /// </summary>
        public TimeEstArgs(long? time)
        {
            if (time != null) { this.time = (long)time; return; }
            time = 0;
        }
        public long Time { get { return time; } }
    }
}
