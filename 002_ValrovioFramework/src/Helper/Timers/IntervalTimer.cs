/*
 * Raises events aligned to UTC multiples of a fixed period. Start schedules a
 * System.Threading.Timer for the next boundary, and each tick re-snaps the timer to the following
 * boundary before classifying the tick. A tick more than the safety window past its boundary
 * raises IntervalMissed. Otherwise IntervalTriggered fires at most once per interval number, and
 * the last fired number is kept under a lock. After Stop disposes the timer, a late tick returns
 * without raising anything.
 */
using Valrovio.Framework.Diagnostics;
using ObservableLogger = Valrovio.Framework.Diagnostics.ObservableLogger;
using System;
using System.Threading;

namespace Valrovio.Framework.Helper.Timers;

public class IntervalTimer
{
    private Timer _threadTimer;
    private readonly int _periodmilliseconds;
    private readonly int _safetywindowinmilliseconds;

    private object _persecondlock = new object();
    /// <summary>
    /// Interval number of the last IntervalTriggered raise. It starts at 0 and is used to drop
    /// repeat ticks within one interval.
    /// </summary>
    private long _lastintervalnumber;

    private DateTime _triggertime;

    public IntervalTimer(int periodInMilliSeconds, int safetyWindowInMilliSeconds)
    {
        ObservableLogger.Logger.TimerOn = true;
        _periodmilliseconds = periodInMilliSeconds;
        _safetywindowinmilliseconds = safetyWindowInMilliSeconds;
    }

    public event IntervalTimerEventHandler IntervalTriggered;
    public event IntervalTimerEventHandler IntervalMissed;

    private void TimerCallback(object sender)
    {
        // Captured once so the interval number, the delay and the event args all describe the same
        // instant.
        _triggertime = DateTime.UtcNow;
        try
        {
            SyncTimerDueTimeToSystemClock();
        }
        catch (ObjectDisposedException)
        {
            // A tick already queued when Stop disposed the timer.
            return;
        }
        ExecuteIntervalWithLock();
    }

    private void ExecuteIntervalWithLock()
    {
        long interval = GetCurrentIntervalNumber();
        long triggerDelay = GetTriggerTimeMillisecondsError();

        // With a 1000 ms period and a 50 ms window, a tick 120 ms past its boundary is missed,
        // while one 30 ms past proceeds.
        if (triggerDelay > _safetywindowinmilliseconds)
        {
            if (IntervalMissed != null)
            {
                // The expected time is the interval's start boundary, rebuilt as interval × period
                // milliseconds converted to ticks.
                IntervalMissed(this, new IntervalTimerEventArgs
                {
                    ActualTriggerTime = _triggertime,
                    ExpectedTriggerTime = new DateTime(interval * _periodmilliseconds * TimeSpan.TicksPerMillisecond)
                });
            }

            return;
        }

        // A second tick inside an interval already raised is dropped.
        if (HasIntervalNumberExecuted(interval))
        {
            return;
        }

        UpdateLastIntervalNumber(interval);
        if (IntervalTriggered != null)
        {
            IntervalTriggered(this, new IntervalTimerEventArgs
            {
                ActualTriggerTime = _triggertime,
                ExpectedTriggerTime = new DateTime(interval * _periodmilliseconds * TimeSpan.TicksPerMillisecond)
            });
        }
    }

    public void Start()
    {
        if (_threadTimer == null)
        {
            // Repeated Start calls keep the existing timer. The first due time lands on the next
            // period boundary.
            _threadTimer = new Timer(new TimerCallback(TimerCallback), null, GetNextDueTimeForInterval(), (long)_periodmilliseconds);
        }
    }

    public void Stop()
    {
        if (_threadTimer == null)
        {
            return;
        }

        _threadTimer.Change(Timeout.Infinite, Timeout.Infinite);
        _threadTimer.Dispose();
        _threadTimer = null;
    }

    private long GetTriggerTimeMillisecondsError()
    {
        // Milliseconds past the last period boundary: 12345678120 ms with a 1000 ms period gives
        // 120.
        long triggerDelay = _triggertime.Ticks / TimeSpan.TicksPerMillisecond % _periodmilliseconds;
        ObservableLogger.Logger.LogMessage(triggerDelay.ToString());
        return triggerDelay;
    }

    private bool HasIntervalNumberExecuted(long intervalNumber)
    {
        lock (_persecondlock)
        {
            return _lastintervalnumber == intervalNumber;
        }
    }

    private void UpdateLastIntervalNumber(long intervalNumber)
    {
        lock (_persecondlock)
        {
            _lastintervalnumber = intervalNumber;
        }
    }

    private long GetCurrentIntervalNumber()
    {
        return _triggertime.Ticks / TimeSpan.TicksPerMillisecond / _periodmilliseconds;
    }

    ///<summary>
    ///This snaps the start time to be a multiple of the period
    ///</summary>
    private long GetNextDueTimeForInterval()
    {
        long currentTimeMilliseconds = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        // At a time ending in 300 ms with a 1000 ms period, the remainder is 300 and the due time
        // is 700. On an exact boundary, the due time is a full period.
        long millisecondsUntilSync = currentTimeMilliseconds % _periodmilliseconds;
        return _periodmilliseconds - millisecondsUntilSync;
    }

    /// <summary>
    /// Call this to get the timer to sync itself to the system clock periodically
    ///</summary>
    private void SyncTimerDueTimeToSystemClock()
    {
        // Stop clears the field, so a tick that runs after it finds no timer; that counts as disposed.
        Timer timer = _threadTimer ?? throw new ObjectDisposedException(nameof(IntervalTimer));
        // Rescheduling on every tick keeps each next tick snapped to a system-clock boundary.
        timer.Change(GetNextDueTimeForInterval(), _periodmilliseconds);
    }
}
