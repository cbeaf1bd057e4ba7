/*
 * Carries a progress notice with a counter and total, from which a whole-number percentage is
 * computed.
 */
using System;

namespace MigracjaDanych
{
    public class MigratorEventArgs : EventArgs
    {
        string notice;
        int counter;
        int count;

        public string Notice { get => notice; set => notice = value; }
        public int Counter { get => counter; set => counter = value; }
        public int Count { get => count; set => count = value; }

        public int Percentage
        {
            get
            {
                if (count == 0) { return 0; }

                // Reading Percentage lowers a counter above the total to the total, so the result
                // is capped at 100.
                if (counter > count)
                {
                    counter = count;
                }

                // Integer division rounds down: 999 of 1000 gives 99.
                return counter * 100 / count;
            }
        }

        /// <summary>
        /// The default total of 1 gives 0% for plain notices.
        /// </summary>
        public MigratorEventArgs(string notice = "", int counter = 0, int count = 1)
        {
            this.notice = notice;
            this.counter = counter;
            this.count = count;
        }
    }
}
