/*
 * Event data carrying a message and a progress counter against a total, from which Percentage
 * derives a whole-number share.
 */
using System;

namespace ModelJakosci
{
  public partial class MJ
  { }

  public class MJEventArgs : EventArgs
  {
    private int counter;
    private int count;
    private string message;

    public int Counter { get { return counter; } set { counter = value; } }
    public int Count { get { return count; } set { count = value; } }
    public int Percentage
    {
      get
      {
        if (count == 0)
          return 0;

        // Clamping writes back to the field, so 7 of 5 stores 5 and reports 100.
        if (counter > count)
          counter = count;

        // Integer division truncates: 1 of 3 gives 33.
        return (counter * 100) / count;
      }
    }
    public string Message { get { return message; } set { message = value; } }

    /// <summary>
    /// A default count of 1 avoids the zero-total case.
    /// </summary>
    public MJEventArgs(string message = null, int counter = 0, int count = 1)
    {
      this.counter = counter;
      this.count = count;
      this.message = message;
    }
  }
}
