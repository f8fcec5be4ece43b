/*
 * Carries a tick's actual time and its interval's expected boundary time.
 */
using System;

namespace Valrovio.Framework.Helper.Timers;

public class IntervalTimerEventArgs : EventArgs
{
    public DateTime ActualTriggerTime { get; set; }

    public DateTime ExpectedTriggerTime { get; set; }
}
