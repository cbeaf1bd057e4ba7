/*
 * Event arguments that carry a fixed Polish message about a report run without a Manager object.
 */
using System;

namespace PeldaNex
{
    public class ResourceEventArgs:EventArgs
    {
        private string message;
        public ResourceEventArgs()
        {
            this.message = "Proba generacji raportu bez przekazania obiektu Manager";
        }
        public string Message { get { return message; } }
    }
}
