/*
 * Signature for handlers that take the sending object and an IntervalTimerEventArgs.
 */
namespace Valrovio.Framework.Helper.Timers
{
    public delegate void IntervalTimerEventHandler(object sender, IntervalTimerEventArgs e);
}
