/*
 * Tracks one processing run at a time over a ProcessingResults object. StartProcessing stamps a
 * start time on its summary, and callers then report each item through the Add or Increment
 * methods. EndProcessing or CancelProcessing stamps the end time and appends the summary to a
 * history list trimmed to a set size. Add methods store the result object, update the summary
 * counters and, when logging is on, write the result through ObservableLogger using a per-type
 * format and an optional verbosity. After each reported item, totals and statistics are also
 * logged whenever the processed-item total is a multiple of the configured interval.
 */
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Model.ProcessingResults;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Valrovio.Framework.Diagnostics
{
    public class ProcessingResultsManager
    {
        /// <summary>
        /// Master switch for logging from the Add, Increment, Start, End and Cancel paths, on by
        /// default; the public Log methods write whether it is set or not.
        /// </summary>
        private bool _loggerenabled = true;

        public bool LoggerEnabled
        {
            set
            {
                _loggerenabled = value;
            }
        }

        /// <summary>
        /// Write-only flag; when true, AddSuccess also logs the attached record object after the
        /// formatted line. It defaults to false, as do the other record flags.
        /// </summary>
        private bool _logrecordonsuccessenabled;

        public bool LogRecordOnSuccessEnabled
        {
            set
            {
                _logrecordonsuccessenabled = value;
            }
        }

        private bool _logrecordonerrorenabled;

        public bool LogRecordOnErrorEnabled
        {
            set
            {
                _logrecordonerrorenabled = value;
            }
        }

        private bool _logrecordonwarningenabled;

        public bool LogRecordOnWarningEnabled
        {
            set
            {
                _logrecordonwarningenabled = value;
            }
        }

        private bool _logrecordonignoreenabled;

        public bool LogRecordOnIgnoreEnabled
        {
            set
            {
                _logrecordonignoreenabled = value;
            }
        }

        /// <summary>
        /// A verbosity left null makes the matching log call use the logger overload without a
        /// verbosity argument; a value selects the overload that takes one.
        /// </summary>
        public int? LoggerStatisticsVerbosity { get; set; }

        public int? LoggerResultsVerbosity { get; set; }

        public int? LoggerSuccessVerbosity { get; set; }

        public int? LoggerWarningVerbosity { get; set; }

        public int? LoggerErrorVerbosity { get; set; }

        public int? LoggerIgnoreVerbosity { get; set; }

        /// <summary>
        /// Composite format for success lines; the values passed to it are, in order, DateStarted,
        /// Id, PrivateMessage, LongMessage, ShortMessage and ResultType.
        /// </summary>
        private string _loggersuccessformat = BaseResult.LONGMESSAGEWITHID;

        public string LoggerSuccessFormat
        {
            get { return _loggersuccessformat; }
            set { _loggersuccessformat = value; }
        }
        
        private string _loggerwarningformat = BaseResult.LONGMESSAGEWITHID;

        public string LoggerWarningFormat
        {
            get { return _loggerwarningformat; }
            set { _loggerwarningformat = value; }
        }

        private string _loggererrorformat = BaseResult.LONGMESSAGEWITHID;

        public string LoggerErrorFormat
        {
            get { return _loggererrorformat; }
            set { _loggererrorformat = value; }
        }

        private string _loggerignoreformat = BaseResult.LONGMESSAGEWITHID;

        public string LoggerIgnoreFormat
        {
            get { return _loggerignoreformat; }
            set { _loggerignoreformat = value; }
        }

        /// <summary>
        /// Current run's results, read by IsRunning, the counters and the Log methods; only
        /// ClearResults replaces it.
        /// </summary>
        private ProcessingResults _processingresults;

        /// <summary>
        /// Upper bound on the history length, enforced in EndProcessingCore.
        /// </summary>
        private int _numberofresulthistoriestoretain = 10;
        /// <summary>
        /// Constructor
        /// </summary>
        public ProcessingResultsManager()
        {
            _processingresults = new ProcessingResults();
            _processresultssummaryinformationhistory = new List<ProcessResultsSummaryInformation>();
        }

        /// <summary>
        /// Null until set, which turns off interval logging of statistics; the results interval
        /// below works the same way.
        /// </summary>
        private int? _itemcountintervaltologstatistics;
        private int? _itemcountintervaltologresults;

        /// <summary>
        /// History of Results
        /// </summary>
        private List<ProcessResultsSummaryInformation> _processresultssummaryinformationhistory;
        /// <summary>
        /// History of Results
        /// </summary>
        public List<ProcessResultsSummaryInformation> ProcessResultsSummaryInformationHistory
        {
            get
            {
                return _processresultssummaryinformationhistory;
            }
        }

        /// <summary>
        /// Counts error cancellations across sessions. EndProcessing and ClearResultHistory reset
        /// it, including the EndProcessing that StartProcessing calls on a running session. Two
        /// error cancels followed by a warning cancel leave it at 2.
        /// </summary>
        private int _consecutivefailures;

        public int ConsecutiveFailures
        {
            get { return _consecutivefailures; }
        }

        /// <summary>
        /// Last Processing Results
        /// </summary>
        public ProcessResultsSummaryInformation LastProcessResultsSummaryInformation
        {
            get
            {
                // An empty history has no last entry, so this returns null instead of indexing out
                // of range.
                if (_processresultssummaryinformationhistory.Count == 0)
                    return null;
                // Entries are appended at the end, so the last index holds the most recent
                // session.
                return _processresultssummaryinformationhistory[_processresultssummaryinformationhistory.Count - 1];
            }
        }

        /// <summary>
        /// Processing Results
        /// </summary>
        public ProcessingResults ProcessingResults
        {
            get
            {
                return _processingresults;
            }
        }
        /// <summary>
        /// Number of results to keep in the histories
        /// </summary>
        public int NumberOfResultHistoriesToRetain
        {
            get
            {
                return _numberofresulthistoriestoretain;
            }
            set
            {
                _numberofresulthistoriestoretain = value;
            }
        }
        /// <summary>
        /// Returns true if beginprocessing has start time property, but not a endtime property
        /// </summary>
        public bool IsRunning
        {
            get
            {
                // Running means a start time with no end time; StartProcessing clears the end time.
                if (_processingresults.SummaryInformation.ProcessingStarted != null &&
                    _processingresults.SummaryInformation.ProcessingEnded == null)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Starts the Processing Session
        /// </summary>
        public void StartProcessing()
        {
            // The start message is logged before the running check, so it appears even when a
            // previous session has to be closed first.
            if (_loggerenabled) ObservableLogger.Logger.LogMessage("Start Processing...");
            if (IsRunning)
            {
                if (_loggerenabled) ObservableLogger.Logger.LogMessage(EventLogEntryType.Warning, "Ending previous processing session as it " +
                    "was not ended. Please end processing sessions before starting new ones.");
                // Closing the unfinished session records it in the history and resets
                // ConsecutiveFailures before the new start time is set.
                EndProcessing();
            }
            if (_loggerenabled) ObservableLogger.Logger.LogMessage("Started Processing...");
            _processingresults.SummaryInformation.ProcessingStarted = DateTime.UtcNow;
            // Clearing the end time is what makes IsRunning true again when the summary still
            // holds an end time from a previous session.
            _processingresults.SummaryInformation.ProcessingEnded = null;
        }
        /// <summary>
        /// Ends the Processing Session
        /// </summary>
        public void EndProcessing()
        {
            // Ending requires a running session, so a second call after the end throws; the cancel
            // path has no such check.
            if (IsRunning == false)
                throw new Exception("Processing was never started. Call StartProcessing()");

            // A normal end breaks the run of error cancellations.
            _consecutivefailures = 0;

           EndProcessingCore();
        }
        /// <summary>
        /// Completes the processing session and records it in the history.
        /// </summary> 
        public void EndProcessingCore()
        {
            // Shared by the end and cancel paths: it stamps the end time in UTC, appends the
            // summary, and then drops the oldest entry once the list is over the limit.
            if (_loggerenabled)
                ObservableLogger.Logger.LogMessage("Ended Processing.");
            _processingresults.SummaryInformation.ProcessingEnded = DateTime.UtcNow;
            _processresultssummaryinformationhistory.Add(_processingresults.SummaryInformation);
            // Each call removes at most one entry. With the limit at 10, the 11th session leaves
            // 10 entries; with a limit of 0 or less, the list stays empty.
            if (_processresultssummaryinformationhistory.Count > NumberOfResultHistoriesToRetain && 
                _processresultssummaryinformationhistory.Count > 0)
                _processresultssummaryinformationhistory.RemoveAt(0);
        }

        /// <summary>
        /// Cancels processing while also logging the results and statistics results
        /// </summary>
        public void CancelProcessingAndLogResultsAndStatistics(
            bool cancelledDueToError, string message
            )
        {
            // The cancel message reaches the log before the totals and statistics.
            CancelProcessing(cancelledDueToError, message);
            LogProcessingResults();
            LogProcessingStatistics();
        }
        /// <summary>
        /// Cancels processing while also logging the results and statistics results
        /// </summary>
        public void CancelProcessingAndLogResultsAndStatistics(
           Exception ex
            )
        {
            CancelProcessing(ex);
            LogProcessingResults();
            LogProcessingStatistics();
        }
        /// <summary>
        /// Ends processing while also logging the results and statistics results
        /// </summary>
        public void EndProcessingAndLogResultsAndStatistics()
        {
            // EndProcessing throws when no session is running, and in that case nothing is logged.
            EndProcessing();
            LogProcessingResults();
            LogProcessingStatistics();
        }
        /// <summary>
        /// Cancels the task.
        /// </summary>
        /// <param name="ex">Exception to log as error</param>
        public void CancelProcessing(Exception ex)
        {
            // The stack trace is appended to the message, and this cancellation always counts as
            // an error.
            CancelProcessing(true,  ex.Message + " " + ex.StackTrace);
        }
        /// <summary>
        /// Cancels the task.
        /// </summary>
        /// <param name="cancelledDueToError">True to log the message as error, otherwise as warning</param>
        /// <param name="message">Message to log</param>
        public void CancelProcessing(bool cancelledDueToError, string message)
        {
            // Only error cancellations raise ConsecutiveFailures; warning cancellations leave it
            // unchanged.
            if (cancelledDueToError)
            {
                _consecutivefailures++;
            }
            if (_loggerenabled)
            {
               
                if (cancelledDueToError)
                {
                    ObservableLogger.Logger.LogMessage(EventLogEntryType.Error, message);
                }
                else
                {
                    ObservableLogger.Logger.LogMessage(EventLogEntryType.Warning, message);
                }
            }
            // Calls EndProcessingCore directly, skipping the running check, so a cancel records a
            // history entry even when no session was started.
            EndProcessingCore();
        }
        /// <summary>
        /// Increments the success counter only
        /// </summary>
        public void IncrementSuccess()
        {
            // Counts a success without storing a result object; like AddSuccess, it resets the
            // errors-since-last-success count, so two errors followed by one success leave it at
            // 0.
            _processingresults.SummaryInformation.ConsecutiveErrorsSinceLastSuccess = 0;
            _processingresults.SummaryInformation.Successes++;
            if (_loggerenabled)
            {
                // Interval logging runs only when logging is on.
                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();
            }
        }
        /// <summary>
        /// Adds the successful result
        /// </summary>
        public void AddSuccess(Guid? Id = null, string longMessage = null, DateTime? dateStarted = null, string privateMessage = null, string shortMessage = null, object record = null)
        {
            // Wraps loose values into a SuccessResult; every argument is optional, so a call with
            // no arguments adds a result whose given fields are all null.
            AddSuccess(new SuccessResult() { Id = Id, LongMessage = longMessage, 
                DateStarted = dateStarted, PrivateMessage = privateMessage, ShortMessage = shortMessage, Record = record});
        }
        /// <summary>
        /// Adds the successful result
        /// </summary>
        public void AddSuccess(SuccessResult successresult)
        {
            // Uses whatever success format is configured at the time of the call.
            AddSuccess(successresult, _loggersuccessformat);
        }
        /// <summary>
        /// Adds the successful result
        /// </summary>
        public void AddSuccess(SuccessResult successresult, string format)
        {
            // The counters and the list are updated before the logging and interval checks below.
            _processingresults.SummaryInformation.ConsecutiveErrorsSinceLastSuccess = 0;
            _processingresults.SummaryInformation.Successes++;
            _processingresults.SuccessResults.Add(successresult);
            if (_loggerenabled)
            {
                if (LoggerSuccessVerbosity == null)
                {
                    // A null Id is logged as Guid.Empty, so the format always receives a Guid in
                    // that position.
                    ObservableLogger.Logger.LogFormat(format,
                successresult.DateStarted,
                successresult.Id == null ? Guid.Empty : successresult.Id.Value,
                successresult.PrivateMessage,
                successresult.LongMessage,
                successresult.ShortMessage,
                successresult.ResultType
                );
                }
                else
                {
                    ObservableLogger.Logger.LogFormat((int)LoggerSuccessVerbosity,
                format,
                successresult.DateStarted,
                successresult.Id == null ? Guid.Empty : successresult.Id.Value,
                successresult.PrivateMessage,
                successresult.LongMessage,
                successresult.ShortMessage,
                successresult.ResultType
                );
                }
                
                if (_logrecordonsuccessenabled)
                    ObservableLogger.Logger.LogObject(successresult.Record);
                    
               
                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();
            }
        }
        /// <summary>
        /// increments the error counter only
        /// </summary>
        public void IncrementError()
        {
            // Errors raise the consecutive count, while warnings and ignores leave it alone;
            // error, error, warning gives 2.
            _processingresults.SummaryInformation.ConsecutiveErrorsSinceLastSuccess++;
            _processingresults.SummaryInformation.Errors++;
            if (_loggerenabled)
            {
                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();
            }
        }
        /// <summary>
        /// Adds the error result
        /// </summary>
        public void AddError(Guid? Id = null, string longMessage = null, DateTime? dateStarted = null, string privateMessage = null, string shortMessage = null, object record = null)
        {
            AddError(new ErrorResult() { Id = Id, LongMessage = longMessage, 
                DateStarted = dateStarted, PrivateMessage = privateMessage, ShortMessage = shortMessage, Record = record });
        }
        /// <summary>
        /// Adds the error result
        /// </summary>
        public void AddError(ErrorResult errorresult)
        {
            AddError(errorresult, _loggererrorformat);
        }
        /// <summary>
        /// Adds the error result
        /// </summary>
        public void AddError(ErrorResult errorresult, string format)
        {
            _processingresults.SummaryInformation.ConsecutiveErrorsSinceLastSuccess++;
            _processingresults.SummaryInformation.Errors++;
            _processingresults.ErrorResults.Add(errorresult);
            if (_loggerenabled)
            {
                if (LoggerErrorVerbosity == null)
                {
                    // Error lines pass EventLogEntryType.Error to the logger, while success and
                    // ignore lines pass no entry type.
                    ObservableLogger.Logger.LogFormat(EventLogEntryType.Error, format,
                errorresult.DateStarted,
                errorresult.Id == null ? Guid.Empty : errorresult.Id.Value,
                errorresult.PrivateMessage,
                errorresult.LongMessage,
                errorresult.ShortMessage,
                errorresult.ResultType
                );
                }
                else
                {
                    ObservableLogger.Logger.LogFormat((int)LoggerErrorVerbosity, EventLogEntryType.Error, format,
                errorresult.DateStarted,
                errorresult.Id == null ? Guid.Empty : errorresult.Id.Value,
                errorresult.PrivateMessage,
                errorresult.LongMessage,
                errorresult.ShortMessage,
                errorresult.ResultType
                );
                }
             
                if (_logrecordonerrorenabled)
                    ObservableLogger.Logger.LogObject(errorresult.Record);

                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();
            }
        }
        /// <summary>
        /// Increments the warning counter only
        /// </summary>
        public void IncrementWarning()
        {
            _processingresults.SummaryInformation.Warnings++;
            if (_loggerenabled)
            {
                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();
            }
        }
        /// <summary>
        /// Adds the warning result
        /// </summary>
        public void AddWarning(Guid? Id = null, string LongMessage = null, DateTime? dateStarted = null, string privateMessage = null, string shortMessage = null, object record = null)
        {
            AddWarning(new WarningResult() { Id = Id, LongMessage = LongMessage, DateStarted = dateStarted,
                PrivateMessage = privateMessage, ShortMessage = shortMessage, Record = record });
        }
        /// <summary>
        /// Adds the warning result
        /// </summary>
        public void AddWarning(WarningResult warningresult)
        {
            AddWarning(warningresult, _loggerwarningformat);
        }
        /// <summary>
        /// Adds the warning result
        /// </summary>
        public void AddWarning(WarningResult warningresult, string format)
        {
            _processingresults.SummaryInformation.Warnings++;
            _processingresults.WarningResults.Add(warningresult);
            if (_loggerenabled)
            {
                if (LoggerWarningVerbosity == null)
                {
                    // Warning lines are tagged EventLogEntryType.Warning.
                    ObservableLogger.Logger.LogFormat(EventLogEntryType.Warning, format,
                warningresult.DateStarted,
                warningresult.Id == null ? Guid.Empty : warningresult.Id.Value,
                warningresult.PrivateMessage,
                warningresult.LongMessage,
                warningresult.ShortMessage,
                warningresult.ResultType
                );
                }
                else
                {
                    ObservableLogger.Logger.LogFormat((int)LoggerWarningVerbosity, EventLogEntryType.Warning, format,
                warningresult.DateStarted,
                warningresult.Id == null ? Guid.Empty : warningresult.Id.Value,
                warningresult.PrivateMessage,
                warningresult.LongMessage,
                warningresult.ShortMessage,
                warningresult.ResultType
                );
                }
                
                if (_logrecordonwarningenabled)
                    ObservableLogger.Logger.LogObject(warningresult.Record);

                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();    
            }
        }
        /// <summary>
        /// Increments the ignore counter only
        /// </summary>
        public void IncrementIgnore()
        {
            _processingresults.SummaryInformation.Ignores++;
            if (_loggerenabled)
            {
                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();
            }
        }
        /// <summary>
        /// Adds the ignore result
        /// </summary>
        public void AddIgnore(Guid? Id = null, string longMessage = null, DateTime? dateStarted = null, string privateMessage = null, string shortMessage = null, object record = null)
        {
            AddIgnore(new IgnoreResult() { Id = Id, LongMessage = longMessage, DateStarted = dateStarted,
                PrivateMessage = privateMessage, ShortMessage = shortMessage, Record = record });
        }
        /// <summary>
        /// Adds the ignore result
        /// </summary>
        public void AddIgnore(IgnoreResult ignoreresult)
        {
            AddIgnore(ignoreresult, _loggerignoreformat);
        }
        /// <summary>
        /// Adds the ignore result
        /// </summary>
        public void AddIgnore(IgnoreResult ignoreresult, string format)
        {
            _processingresults.SummaryInformation.Ignores++;
            _processingresults.IgnoreResults.Add(ignoreresult);
            if (_loggerenabled)
            {
                if (LoggerIgnoreVerbosity == null)
                {
                    // Ignore lines pass the nullable Id as it is, not Guid.Empty.
                    ObservableLogger.Logger.LogFormat(format,
                ignoreresult.DateStarted,
                ignoreresult.Id,
                ignoreresult.PrivateMessage,
                ignoreresult.LongMessage,
                ignoreresult.ShortMessage,
                ignoreresult.ResultType
                );
                }
                else
                {
                    ObservableLogger.Logger.LogFormat((int)LoggerIgnoreVerbosity, format,
                ignoreresult.DateStarted,
                ignoreresult.Id,
                ignoreresult.PrivateMessage,
                ignoreresult.LongMessage,
                ignoreresult.ShortMessage,
                ignoreresult.ResultType
                );
                }
               
                if (_logrecordonignoreenabled)
                    ObservableLogger.Logger.LogObject(ignoreresult.Record);

                LogProcessingStatisticsOnItemsProcessedInterval();
                LogProcessingResultsOnItemsProcessedInterval();
            }
        }
        /// <summary>
        /// Clears all result histories
        /// </summary>
        public void ClearResultHistory()
        {
            // Also resets ConsecutiveFailures; the current results and any running session are
            // left as they are.
            _consecutivefailures = 0;
            // The new list gets the retain limit as its initial capacity.
            _processresultssummaryinformationhistory = new List<ProcessResultsSummaryInformation>(_numberofresulthistoriestoretain);
        }
        /// <summary>
        /// Clears results creating a new result set
        /// </summary>
        public void ClearResults()
        {
            // IsRunning and every counter now read the new object, while history entries keep the
            // summaries already added.
            _processingresults = new ProcessingResults();
        }
        /// <summary>
        /// Returns all the results
        /// </summary>
        public List<BaseResult> GetAllResults()
        {
            // Builds a new list on each call, ordered errors, warnings, successes, ignores;
            // changing it does not change the stored lists.
            List<BaseResult> results = new List<BaseResult>();
            results.AddRange(_processingresults.ErrorResults);
            results.AddRange(_processingresults.WarningResults);
            results.AddRange(_processingresults.SuccessResults);
            results.AddRange(_processingresults.IgnoreResults);
            return results;
        }
        /// <summary>
        /// Write the Results to the output log
        /// </summary>
        public void LogProcessingResults()
        {
            // Does not check the logger switch, so it writes even when logging is off.
            if (LoggerResultsVerbosity == null)
                ObservableLogger.Logger.LogMessage(_processingresults.GetResultsTotalsString());
            else
                ObservableLogger.Logger.LogMessage((int)LoggerResultsVerbosity, _processingresults.GetResultsTotalsString());
        }
        /// <summary>
        /// Writes the Results to the output log
        /// </summary>
        public void LogProcessingResults(string format)
        {
            // With no verbosity configured, this overload logs at verbosity 5, whereas the
            // parameterless one calls the overload without a verbosity.
            ObservableLogger.Logger.LogMessage(LoggerResultsVerbosity.GetValueOrDefault(5), _processingresults.GetResultsTotalsString(format));
        }

        /// <summary>
        /// Logs processing results in response to logging interval
        /// </summary>
        private void LogProcessingResultsOnItemsProcessedInterval()
        {

            // Logs when the processed total is an exact multiple of the interval; with an interval
            // of 100, totals of 100, 200 and 300 trigger it, but 150 does not.
            if (_itemcountintervaltologresults != null)
                if (_processingresults.TotalItemsProcessed % _itemcountintervaltologresults == 0)
                {
                    LogProcessingResults();
                }
        }
        /// <summary>
        /// Writes the Statistics to the output log with verbosity
        /// </summary>
        public void LogProcessingStatistics(int verbosity)
        {
            // Uses the given verbosity and ignores LoggerStatisticsVerbosity.
            ObservableLogger.Logger.LogMessage(verbosity, _processingresults.GetProcessingStatisticsString());
        }
        /// <summary>
        /// Writes the Statistics to the output log
        /// </summary>
        public void LogProcessingStatistics()
        {
            if (LoggerStatisticsVerbosity == null)
                ObservableLogger.Logger.LogMessage(_processingresults.GetProcessingStatisticsString());
            else
                ObservableLogger.Logger.LogMessage((int)LoggerStatisticsVerbosity, 
                    _processingresults.GetProcessingStatisticsString());
        }
        /// <summary>
        /// Writes the Statistics to the output log
        /// </summary>
        public void LogProcessingStatistics(string format)
        {
                // Logs without any verbosity, so LoggerStatisticsVerbosity has no effect here.
                ObservableLogger.Logger.LogMessage(_processingresults.GetProcessingStatisticsString(format));
        }
        /// <summary>
        /// Logs processing statistics in response to logging interval
        /// </summary>
        private void LogProcessingStatisticsOnItemsProcessedInterval()
        {
            // Uses the same multiple-of-interval test as the results logging, with its own
            // interval.
            if (_itemcountintervaltologstatistics != null)
                if (_processingresults.TotalItemsProcessed % _itemcountintervaltologstatistics == 0)
                {
                    LogProcessingStatistics();
                }
        }

        /// <summary>
        /// Sets the target item count
        /// </summary>
        public void SetTargetItemsToProcess(int count)
        {
            // Stores the target on the current summary, so ClearResults discards it along with the
            // old results.
            _processingresults.SummaryInformation.TotalTargetItemsToProcess = count;
        }
        /// <summary>
        /// Sets the item interval when the results are to be logged.
        /// ie. 100 = Log when the count processed hits 100,200,300 and so on.
        /// </summary>
        public void SetLogResultsItemCountInterval(int itemcountinterval)
        {
            // Takes effect from the next reported item.
            _itemcountintervaltologresults = itemcountinterval;
        }
        /// <summary>
        /// Sets the item interval when the statistics are to be logged.
        /// ie. 100 = Log when the count processed hits 100,200,300 and so on.
        /// </summary>
        public void SetLogStatisticsItemCountInterval(int itemcountinterval)
        {
            _itemcountintervaltologstatistics = itemcountinterval;
        }
    }
}
