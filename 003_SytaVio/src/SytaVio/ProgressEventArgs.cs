using System;

namespace SytaVio
{
    /// <summary>
    /// Progress of reading, saving or exporting features: the current feature and its position.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public object CurrentFeature { get; set; }
        public int Count { get; set; }
        public int Counter { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Counter as a whole percentage of Count; 0 while Count is 0.
        /// </summary>
        public int Percentage => Count == 0 ? 0 : (int)(100L * Counter / Count);

        public ProgressEventArgs()
        {
        }

        public ProgressEventArgs(object currentFeature, int count, int counter, string message)
        {
            CurrentFeature = currentFeature;
            Count = count;
            Counter = counter;
            Message = message;
        }
    }
}
