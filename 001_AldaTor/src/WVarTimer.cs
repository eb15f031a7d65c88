using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AldaTor
{
  /// <summary>
  /// Variable Timer - to call the timer at differing intervals
  /// </summary>
  public class WVarTimer : System.Windows.Forms.Timer
  {

    //variables
    /// <summary>
    /// Unit of the interval
    /// </summary>
    public enum VarTimItervalUnit
    {
      Miliseconds,
      Seconds,
      Minutes,
      Hours
    }
    private List<int> IntervalList; //list of intervals to tick through
    private int OngoingInterval; //subsequent ticks
    private int IntervalCount; //sentinel to know the end of the list
    //protected variables
    protected VarTimItervalUnit myUnit; //the unit of the interval
    protected int currentInterval; //current interval
    protected DateTime lastTickTime = DateTime.Now; //date/time that the last tick occurred
    protected DateTime nextTickTime = DateTime.Now; //date/time that the next tick should occur
    protected bool skipIntervalList;

    /// <summary>
    /// Initalize a variable timer, first occurance will be at the 
    /// first interval specified in the list, the timer
    /// stops after the last interval specified in the list
    /// </summary>
    /// <param name="Unit"></param>
    /// <param name="Intervals"></param>
    public WVarTimer(VarTimItervalUnit Unit, List<int> Intervals)
    {
      myUnit = Unit;
      IntervalList = Intervals;
      OngoingInterval = 0;
      setTick();
    }

    /// <summary>
    /// Initalize a variable timer, first occurance will be at the 
    /// first interval specified in the list, subsequent
    /// occruences will be at the OngoingInterval
    /// </summary>
    /// <param name="Unit"></param>
    /// <param name="Intervals"></param>
    /// <param name="Ongoing"></param>
    public WVarTimer(VarTimItervalUnit Unit, List<int> Intervals, int Ongoing)
    {
      myUnit = Unit;
      IntervalList = Intervals;
      OngoingInterval = Ongoing;
      setTick();
    }

    /// <summary>
    /// Use IntervalUnit to change the unit of interval
    /// </summary>
    public VarTimItervalUnit IntervalUnit
    {
      get { return this.myUnit; }
      set { this.myUnit = value; }
    }

    /// <summary>
    /// Gets the current interval in milliseconds (read-only)
    /// </summary>
    public int CurrentInterval
    {
      get { return this.currentInterval; }
    }

    /// <summary>
    /// Gets the last tick time (read-only)
    /// </summary>
    public DateTime LastTickTime
    {
      get { return this.lastTickTime; }
    }

    /// <summary>
    /// Gets the next tick time(read-only)
    /// </summary>
    public DateTime NextTickTime
    {
      get { return this.nextTickTime; }
    }

    /// <summary>
    /// Use to set Skip Interval List - true uses the OngoingInterval for all tick occurances
    /// </summary>
    public bool SkipIntervalList
    {
      set { this.skipIntervalList = value; setTick(); }
    }

    protected override void OnTick(EventArgs e)
    {
      setTick(); //set the next tick
      lastTickTime = System.DateTime.Now;

      //
      // call the base form to let subscribers know that the timer has fired
      //
      base.OnTick(e);

    }

    private void setTick()
    {
      if (IntervalCount < IntervalList.Count && !skipIntervalList)
      {
        // use the values specified in the list of intervals
        switch (myUnit)
        {
            case VarTimItervalUnit.Hours: this.currentInterval = this.Interval = IntervalList[IntervalCount] * 3600000; break;
            case VarTimItervalUnit.Minutes: this.currentInterval = this.Interval = IntervalList[IntervalCount] * 60000; break;
            case VarTimItervalUnit.Seconds: this.currentInterval = this.Interval = IntervalList[IntervalCount] * 1000; break;
            default: this.currentInterval = this.Interval = IntervalList[IntervalCount]; break;
        }
        IntervalCount++;
      }
      else if (OngoingInterval > 0)
      {
        switch (myUnit)
        {
            case VarTimItervalUnit.Hours: this.currentInterval =  this.Interval = OngoingInterval * 3600000; break;
            case VarTimItervalUnit.Minutes: this.currentInterval = this.Interval = OngoingInterval * 60000; break;
            case VarTimItervalUnit.Seconds: this.currentInterval = this.Interval = OngoingInterval * 1000; break;
            default: this.currentInterval = this.Interval = OngoingInterval; break;
        }
      }
      else
      {
        this.Enabled = false;
      }
      nextTickTime = DateTime.Now.AddMilliseconds(this.Interval);
    }

    /// <summary>
    /// Restarts the timer using the orgininal intervals specified in the list
    /// </summary>
    public void Restart()
    {
      Restart(false);
    }

    /// <summary>
    /// Restarts the timer using the orgininal intervals specified in the list
    /// or using specified intervals in the OngoingInterval if 
    /// SkipIntervalList is true
    /// </summary>
    public void Restart(bool SkipIntervalList)
    {
      IntervalCount = 0; //reset the interval list
      skipIntervalList = SkipIntervalList;
      setTick();
      this.Enabled = true;
    }






  }
}
