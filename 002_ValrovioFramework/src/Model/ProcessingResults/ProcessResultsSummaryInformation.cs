/*
 * Holds counters and timestamps that summarise a processing run. It only stores values, so the
 * code that records results must keep the counts consistent with each other.
 */
using System;
namespace Valrovio.Framework.Model.ProcessingResults
{
    public class ProcessResultsSummaryInformation
    {
        #region Public members

        /// <summary>
        /// Nullable so a run that has not started or finished can be told apart; each stays null
        /// until assigned.
        /// </summary>
        public DateTime? ProcessingStarted { get; set; }
        public DateTime? ProcessingEnded { get; set; }

        /// <summary>
        /// The total count of success results
        /// </summary>
        public int Successes { get; set; }

        /// <summary>
        /// The total count of error results
        /// </summary>
        public int Errors { get; set; }

        /// <summary>
        /// The total count of warning results
        /// </summary>
        public int Warnings { get; set; }

        /// <summary>
        /// The total count of ignore results
        /// </summary>
        public int Ignores { get; set; }

        /// <summary>
        /// The running count of consecutive errors since the last success was recorded. This allows the user to know how far in a processing run until problems were stopped.
        /// </summary>
        public int ConsecutiveErrorsSinceLastSuccess { get; set; }

        /// <summary>
        /// Expected number of items, which can be compared with the sum of the result counters to
        /// see how many remain.
        /// </summary>
        public int TotalTargetItemsToProcess { get; set; }
        #endregion

    }
}
