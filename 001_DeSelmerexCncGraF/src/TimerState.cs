/*
 * Mutable holder for a timer, a counter and a stopped flag; it starts with Stopped true, Counter 0
 * and no timer, and it never creates, starts or disposes the timer itself.
 */
using System.Threading;

namespace De.Selmerex.CncGraF
{
  public class TimerState
  {
    private int                  myCounter;
    private System.Threading.Timer myTimer;
    private bool                myStopped = true;

    public TimerState()
    {
    }

    public bool Stopped
    {
      get
      {
        return myStopped;
      }
      set
      {
        myStopped = value;
      }
    }
    public int Counter
    {
      get
      {
        return myCounter;
      }
      set
      {
        myCounter = value;
      }
    }
    public System.Threading.Timer Timer
    {
      get
      {
        return myTimer;
      }
      set
      {
        myTimer = value;
      }
    }
  }
}
