/*
 * Tests three helpers: the static observable Logger writing through a file observer, the
 * ProcessingResultsManager that counts successes, errors, warnings and ignores per session, and
 * the IntervalTimer that fires on clock-aligned periods. The Logger is shared static state, so the
 * verbosity one test changes is put back before that test ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Valrovio.Framework.Diagnostics;
using Logger = Valrovio.Framework.Diagnostics.ObservableLogger.Logger;
using Valrovio.Framework.Helper.Timers;
using Xunit;

namespace Valrovio.Tests.Framework
{
    /// <summary>
    /// One class, so the tests that share the static Logger run one after another.
    /// </summary>
    public class LoggingTests
    {
        /// <summary>
        /// A plain object whose public properties LogObject writes out in declaration order, as the
        /// expected text shows.
        /// </summary>
        public class Order
        {
            public int Number { get; set; }
            public string Customer { get; set; }
        }

        [Fact]
        public void ObservableLogger_WritesToAFileObserverAboveTheVerbosityLevel()
        {
            // A fresh temporary folder with a trailing separator, so the observer's file is the
            // only one there.
            string dir = Path.Combine(Path.GetTempPath(), "valrovio-log-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Logger.AddFileLoggerObserver("observer", dir);

            Logger.LogMessage(EventLogEntryType.Warning, "disk nearly full");
            // LogObject writes the type name, an arrow, and then each property as [Name:Value].
            Logger.LogObject(new Order { Number = 7, Customer = "Ann" });
            Logger.VerbosityLevel = 3;
            // A message at level 5 is above verbosity 3 and is dropped. Resetting to int.MaxValue
            // afterwards keeps later tests on the shared Logger from losing messages.
            Logger.LogMessage(5, "too detailed");
            Logger.VerbosityLevel = int.MaxValue;

            // The observer names its file from the observer name, the date as yyMMdd and the
            // process id.
            string file = Path.Combine(dir, string.Format("observer_{0:yyMMdd}_{1}.log", DateTime.Now, Process.GetCurrentProcess().Id));
            string text = File.ReadAllText(file);
            // The single line holding the message must also carry its entry type.
            Assert.Contains("Warning", text.Split('\n').Single(l => l.Contains("disk nearly full")));
            Assert.Contains("Order->[Number:7][Customer:Ann]", text);
            Assert.DoesNotContain("too detailed", text);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ProcessingResultsManager_CountsASession()
        {
            var manager = new ProcessingResultsManager();
            // With a target of 4 and four results, one of each kind, the session reads as 4 of 4,
            // which is 100%.
            manager.SetTargetItemsToProcess(4);
            manager.StartProcessing();
            Assert.True(manager.IsRunning);

            manager.AddSuccess(longMessage: "saved");
            manager.AddError(Guid.NewGuid(), "failed");
            manager.AddWarning(LongMessage: "odd");
            manager.AddIgnore(longMessage: "skipped");
            manager.EndProcessing();

            Assert.False(manager.IsRunning);
            var summary = manager.LastProcessResultsSummaryInformation;
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { summary.Successes, summary.Errors, summary.Warnings, summary.Ignores });
            // Results come back grouped as Error, Warning, Success, Ignore, not in the order they
            // were added.
            Assert.Equal(new[] { "Error", "Warning", "Success", "Ignore" }, manager.GetAllResults().Select(r => r.ResultType));
            Assert.Equal("Processed: 4 Successes: 1 Errors: 1 Warnings: 1 Ignores: 1", manager.ProcessingResults.GetResultsTotalsString());
            Assert.StartsWith("Processed 4 of 4 (100%)", manager.ProcessingResults.GetProcessingStatisticsString());
        }

        [Fact]
        public void ProcessingResultsManager_SessionRules()
        {
            var manager = new ProcessingResultsManager();
            // Ending a session that was never started throws a plain Exception.
            Assert.Throws<Exception>(() => manager.EndProcessing());

            manager.StartProcessing();
            manager.IncrementError();
            manager.IncrementError();
            // Two errors in a row count 2, and a success resets the run to 0.
            Assert.Equal(2, manager.ProcessingResults.SummaryInformation.ConsecutiveErrorsSinceLastSuccess);
            manager.IncrementSuccess();
            Assert.Equal(0, manager.ProcessingResults.SummaryInformation.ConsecutiveErrorsSinceLastSuccess);
            manager.CancelProcessing(true, "gave up");
            // A session cancelled with the flag set to true counts one consecutive failure. A
            // later session that ends normally resets it, and both sessions stay in the history.
            Assert.Equal(1, manager.ConsecutiveFailures);

            // A second session on the same results (counters carry on).
            manager.StartProcessing();
            Assert.True(manager.IsRunning);
            manager.EndProcessing();
            Assert.Equal(0, manager.ConsecutiveFailures);
            Assert.Equal(2, manager.ProcessResultsSummaryInformationHistory.Count);
        }

        [Fact]
        public void IntervalTimer_FiresOnClockAlignedBoundaries()
        {
            // A 100 ms period. Each trigger's expected time must be a whole multiple of 100 ms in
            // ticks, and the actual time must come no more than one period after it.
            var timer = new IntervalTimer(100, 100);
            var hits = new List<IntervalTimerEventArgs>();
            var done = new ManualResetEventSlim();
            // The handler may run on another thread, so the list is locked, and the wait is
            // released on the second hit.
            timer.IntervalTriggered += (s, e) => { lock (hits) { hits.Add(e); if (hits.Count == 2) done.Set(); } };
            timer.Start();
            Assert.True(done.Wait(5000));
            timer.Stop();

            long period = TimeSpan.FromMilliseconds(100).Ticks;
            Assert.All(hits, e => Assert.Equal(0, e.ExpectedTriggerTime.Ticks % period));
            Assert.All(hits, e => Assert.InRange((e.ActualTriggerTime - e.ExpectedTriggerTime).Ticks, 0, period));
            Assert.True(hits[1].ExpectedTriggerTime > hits[0].ExpectedTriggerTime);
        }

        [Fact]
        public void IntervalTimer_ReportsALateTickAsMissed()
        {
            // With -1 as the second argument, the test expects a missed report and no trigger at
            // all.
            var timer = new IntervalTimer(100, -1);
            int triggered = 0;
            var missed = new ManualResetEventSlim();
            timer.IntervalTriggered += (s, e) => triggered++;
            timer.IntervalMissed += (s, e) => missed.Set();
            timer.Start();
            Assert.True(missed.Wait(5000));
            timer.Stop();
            Assert.Equal(0, triggered);
        }
    }
}
