/*
 * Holds one list per result kind and a summary whose counters feed two formatted strings: the
 * totals, and progress statistics worked out from the counters, the target count and the start and
 * end times. Every count here comes from SummaryInformation, not from the list lengths, so the
 * lists and the counters are kept separately.
 */
using System;
using System.Collections.Generic;

namespace Valrovio.Framework.Model.ProcessingResults
{
    /// <summary>
    /// The results of one processing run: the counters and the results recorded.
    /// </summary>
    public class ProcessingResults
    {
        /// <summary>
        /// {0} successes, {1} errors, {2} warnings, {3} ignores, {4} total processed.
        /// </summary>
        private const string RESULTSTOTALSFORMAT = "Processed: {4} Successes: {0} Errors: {1} Warnings: {2} Ignores: {3}";

        /// <summary>
        /// {0} processed, {1} target, {2} percent of target, {3} elapsed, {4} items per second.
        /// </summary>
        private const string PROCESSINGSTATISTICSFORMAT = "Processed {0} of {1} ({2:0.##}%) in {3}, {4:0.##} items/sec";

        public ProcessingResults()
        {
            SummaryInformation = new ProcessResultsSummaryInformation();
            ErrorResults = new List<ErrorResult>();
            WarningResults = new List<WarningResult>();
            SuccessResults = new List<SuccessResult>();
            IgnoreResults = new List<IgnoreResult>();
        }

        public ProcessResultsSummaryInformation SummaryInformation { get; private set; }
        public List<ErrorResult> ErrorResults { get; private set; }
        public List<WarningResult> WarningResults { get; private set; }
        public List<SuccessResult> SuccessResults { get; private set; }
        public List<IgnoreResult> IgnoreResults { get; private set; }

        public int TotalItemsProcessed
        {
            // Sums the four SummaryInformation counters; the list Counts play no part. For
            // example, 5 successes, 2 errors, 1 warning and 0 ignores give 8.
            get { return SummaryInformation.Successes + SummaryInformation.Errors + SummaryInformation.Warnings + SummaryInformation.Ignores; }
        }

        public string GetResultsTotalsString()
        {
            return GetResultsTotalsString(RESULTSTOTALSFORMAT);
        }

        public string GetResultsTotalsString(string format)
        {
            // Arguments follow the {0} to {4} order of RESULTSTOTALSFORMAT, so a custom format
            // must use the same slot numbers.
            return string.Format(format, SummaryInformation.Successes, SummaryInformation.Errors, SummaryInformation.Warnings, SummaryInformation.Ignores, TotalItemsProcessed);
        }

        public string GetProcessingStatisticsString()
        {
            return GetProcessingStatisticsString(PROCESSINGSTATISTICSFORMAT);
        }

        /// <summary>
        /// Elapsed time runs from ProcessingStarted to ProcessingEnded, or to now while running.
        /// </summary>
        public string GetProcessingStatisticsString(string format)
        {
            // With no start time the elapsed time is zero; without an end it runs to UtcNow, so a
            // run still going assumes ProcessingStarted is in UTC.
            TimeSpan elapsed = SummaryInformation.ProcessingStarted == null ? TimeSpan.Zero
                : (SummaryInformation.ProcessingEnded ?? DateTime.UtcNow) - SummaryInformation.ProcessingStarted.Value;
            int target = SummaryInformation.TotalTargetItemsToProcess;
            // A target of zero or less gives 0 percent instead of dividing by zero; 8 processed of
            // a target of 40 gives 20.
            double percent = target > 0 ? 100.0 * TotalItemsProcessed / target : 0;
            // Items per second: 8 items in 4 seconds gives 2; an elapsed time of zero gives 0.
            double perSecond = elapsed.TotalSeconds > 0 ? TotalItemsProcessed / elapsed.TotalSeconds : 0;
            return string.Format(format, TotalItemsProcessed, target, percent, elapsed, perSecond);
        }
    }
}
