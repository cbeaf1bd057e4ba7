/*
 * Carries progress-report data: a current counter, a total count and an optional message, with
 * Percentage derived from the two counts.
 */
using System;

namespace ExControls
{
    public class ExProgressEventArgs : EventArgs
    {
        private int counter;
        private int count;
        private string message;
        public int Counter { get => counter; set => counter = value; }
        /// <summary>
        /// Returns 0 when count is 0. Otherwise it caps counter at count, storing the capped value,
        /// and divides with integer truncation: counter 1 of 3 gives 33, and counter 5 of 3 gives
        /// 100.
        /// </summary>
        public int Percentage
        {
            get
            {
                if (count == 0)
                {
                    return 0;
                }
                if (counter > count)
                {
                    counter = count;
                }
                return counter * 100 / count;
            }
        }
        public string Message { get => message; set => message = value; }
        public int Count { get => count; set => count = value; }
        public ExProgressEventArgs() { }
        public ExProgressEventArgs(int counter, int count, string message = null)
        {
            this.counter = counter;
            this.count = count;
            this.message = message;
        }
    }
}
