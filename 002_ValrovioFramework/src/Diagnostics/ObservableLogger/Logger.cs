/*
 * Provides process-wide logging through a lazily created singleton that forwards each accepted
 * message to every registered ILogger observer. The static Log* overloads turn text, format
 * strings, dictionaries, objects or exceptions into a string plus a verbosity level and an event
 * type. They then call AddLogMessage, which drops any message whose level is above VerbosityLevel,
 * stamps the last-entry time and calls each observer in order. Observers must be registered, for
 * example through the AddFileLoggerObserver or AddEventLogObserver helpers, before messages can
 * reach any output. A separate stopwatch facility records named elapsed times once TimerOn is set
 * and logs the differences between tags through LogFormat.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics;
using Valrovio.Framework.Core.Reflection;

namespace Valrovio.Framework.Diagnostics.ObservableLogger
{
  public class Logger
  {
    #region を ブロックする変数を設定します
    // Start Block Vars
    //-------------------------------

    private static object mLock = new Object();
    /// <summary>
    /// Guards _lastlogdatetime, which is written by AddLogMessage and read by LastLogEntryDateTime
    /// from any thread.
    /// </summary>
    private static object mEntryTimeLock = new Object();

    private static DateTime _lastlogdatetime;

    /// <summary>
    /// A message passes when its level is at or below this value. Starting at int.MaxValue lets
    /// everything through until a lower level is set.
    /// </summary>
    private static int _verbositylevel=int.MaxValue;

    /// <summary>
    /// Default levels used by the overloads that take no level; larger numbers mean more detail.
    /// For example, with VerbosityLevel 4, LogMessage (level 5) and LogObject (level 6) are
    /// dropped, while level 1 to 4 messages pass.
    /// </summary>
    private static readonly int s_defaultprocessstateverbositylevel = 1;
    private static readonly int s_defaultsummarycoarseverbositylevel = 2;
    private static readonly int s_defaultgranularverbositylevel = 3;
    private static readonly int s_defaultverygranularverbositylevel = 4;
    private static readonly int s_defaultfunctionstatusverbositylevel = 5;
    private static readonly int s_defaultsmalldatasetverbositylevel = 6;
    private static readonly int s_defaultlargedatasetverbositylevel = 7;

    /// <summary>
    /// Format applied to each key/value pair. For example, key "Id" and value 5 give "[Id:5]", and
    /// pairs are joined with no separator.
    /// </summary>
    private static readonly string s_defaultkeypairformat = "[{0}:{1}]";
    //-------------------------------
    // End Block Vars
    #endregion

    #region を ブロックする静的な変数があるコンストラクタを設定します
    // Start Block Register Observer
    //-------------------------------
    List<ILogger> mObservers;
    /// <summary>
    /// Created on first use of Instance and never replaced afterwards.
    /// </summary>
    private static Logger mLogger = null;

    /// <summary>
    /// Backing field for the writer set through the LoggerTextWriter property or
    /// AddLoggerTextWriter.
    /// </summary>
    private static LoggerTextWriter s_LoggerTextWriter;
    public static LoggerTextWriter LoggerTextWriter
    {
      get { return Logger.s_LoggerTextWriter; }
      set { Logger.s_LoggerTextWriter = value; }
    }

    /// <summary>
    /// Local time of the last message that passed the verbosity filter. Before any such message it
    /// holds DateTime's default value.
    /// </summary>
    public static DateTime LastLogEntryDateTime
    {
      get
      {
        lock(mEntryTimeLock)
        {
          return Logger._lastlogdatetime;
        }
      }
    }

    /// <summary>
    /// Read without a lock by every AddLogMessage call, so a change takes effect for messages
    /// logged after it is seen.
    /// </summary>
    public static int VerbosityLevel
    {
      get
      {
        return Logger._verbositylevel;
      }
      set
      {
        Logger._verbositylevel = value;
      }
    }

    /// <summary>
    /// Double-checked locking: the outer null test skips the lock once the logger exists, and the
    /// inner test makes sure threads racing the first call create only one Logger.
    /// </summary>
    public static Logger Instance
    {
      get
      {
        if(Logger.mLogger == null)
        {
          lock (mLock)
          {
            if (Logger.mLogger == null)
            {
              Logger.mLogger = new Logger();
            }
          }
        }
        return mLogger;
      }
    }

    private Logger()
    {
      this.mObservers = new List<ILogger>();
    }

    /// <summary>
    /// Contains uses the observer's equality, so registering the same instance twice adds it only
    /// once.
    /// </summary>
    public void RegisterObserver(ILogger observer)
    {
      if (!this.mObservers.Contains(observer))
      {
        this.mObservers.Add(observer);
      }
    }

    //-------------------------------
    // End Block Register Observer
    #endregion

    #region を ブロックされている方法設定するログ
    // Start Block Logging Methods
    //-------------------------------

    #region を ブロックする名前値のコレクションログ
    //Start Block NameValueCollection
    //--------------------------------

    public static void LogNameValueCollection(string message, System.Collections.Specialized.NameValueCollection collection, string format, EventLogEntryType eventLogEntryType)
    {
      LogNameValueCollection(s_defaultlargedatasetverbositylevel, message, collection, format, eventLogEntryType);
    }

    /// <summary>
    /// The message comes first, then each key formatted with format. The indexer joins multiple
    /// values for one key with commas, so "Query:" with a=1 and a=2 under "[{0}:{1}]" gives
    /// "Query:[a:1,2]".
    /// </summary>
    public static void LogNameValueCollection(int verbositylevel, string message, System.Collections.Specialized.NameValueCollection collection, string format, EventLogEntryType eventLogEntryType)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(message);
      foreach (string key in collection)
      {
        sb.AppendFormat(format, key, collection[key]);
      }
      Logger.Instance.AddLogMessage(verbositylevel, sb.ToString(), eventLogEntryType);
    }

    //-------------
    //End Block NameValueCollection
    #endregion

    #region を ブロックするログ辞書
    //Start Block Logging IDictionary
    //-------------------------------

    public static void LogDictionary(System.Collections.IDictionary dictionary)
    {
      LogDictionary(dictionary, s_defaultkeypairformat);
    }

    public static void LogDictionary(int verbosityLevel, System.Collections.IDictionary dictionary)
    {
      LogDictionary(verbosityLevel, dictionary, s_defaultkeypairformat, EventLogEntryType.Information);
    }

    public static void LogDictionary(System.Collections.IDictionary dictionary, string format)
    {
      LogDictionary(s_defaultlargedatasetverbositylevel, dictionary, format, EventLogEntryType.Information);
    }

    public static void LogDictionary(System.Collections.IDictionary dictionary, string format, EventLogEntryType eventLogEntryType)
    {
      LogDictionary(s_defaultlargedatasetverbositylevel, dictionary, format, eventLogEntryType);
    }

    /// <summary>
    /// Concatenates the formatted entries in the dictionary's key enumeration order; an empty
    /// dictionary logs an empty string.
    /// </summary>
    public static void LogDictionary<TKey, TValue>(int verbositylevel, System.Collections.Generic.IDictionary<TKey, TValue> dictionary, string format, EventLogEntryType eventLogEntryType)
    {
      StringBuilder sb = new StringBuilder();
      foreach (TKey key in dictionary.Keys)
      {
        sb.AppendFormat(format, key, dictionary[key]);
      }
      Logger.Instance.AddLogMessage(verbositylevel, sb.ToString(), eventLogEntryType);
    }
    //-------------
    // End Block Logging IDictionary
    #endregion

    #region を ブロックするログオブジェクト
    //Start Block Logging Object
    //--------------------------

    public static void LogObject(object objectToLog)
    {
      LogObject(s_defaultsmalldatasetverbositylevel, objectToLog, s_defaultkeypairformat);
    }

    public static void LogObject(int verbosityLevel, object objectToLog)
    {
      LogObject(verbosityLevel, objectToLog, s_defaultkeypairformat);
    }

    public static void LogObject(object objectToLog, string format)
    {
      LogObject(s_defaultsmalldatasetverbositylevel, objectToLog, format);
    }

    /// <summary>
    /// Each entry from ObjectReflection.AsStringDictionary is formatted and prefixed with the
    /// runtime type name, for example "Order-&gt;[Id:5][Total:9]". A null object cannot be logged,
    /// because GetType is called on it.
    /// </summary>
    public static void LogObject(int verbosityLevel, object objectToLog, string format)
    {
      StringBuilder strb = new StringBuilder();

      IDictionary<string, string> convertedDictionary = ObjectReflection.AsStringDictionary(objectToLog, false);
      foreach (string key in convertedDictionary.Keys)
      {
        strb.AppendFormat(format, key, convertedDictionary[key]);
      }

      Logger.Instance.AddLogMessage(verbosityLevel, String.Format("{0}->{1}", objectToLog.GetType().Name, strb.ToString()), EventLogEntryType.Information);
    }

    //------------------
    //End Block Logging Object
    #endregion

    #region を ブロックする辞書コレクションのログ
    //Start Block LogDictionary
    //-----------------------------
    public static void LogDictionary(int verbositylevel, System.Collections.IDictionary dictionary, string format, EventLogEntryType eventLogEntryType)
    {
      // Target of the four shorter IDictionary overloads, which default to level 7 and the
      // "[{0}:{1}]" format.
      StringBuilder sb = new StringBuilder();
      foreach (object key in dictionary.Keys)
      {
        sb.AppendFormat(format, key, dictionary[key]);
      }
      Logger.Instance.AddLogMessage(verbositylevel, sb.ToString(), eventLogEntryType);
    }
    //-----------------------------
    //End Block LogDictionary 
    #endregion

    #region を ブロックするログ書式
    // Start Block LogFormat
    //-----------------------

    public static void LogFormat(string format, object arg0)
    {
      // The text is formatted before the verbosity check, so the cost of String.Format is paid
      // even when the message is then dropped.
      LogMessage(s_defaultfunctionstatusverbositylevel, String.Format(format, arg0));
    }

    public static void LogFormat(int verbosityLevel, string format, object arg0)
    {
      LogMessage(verbosityLevel, String.Format(format, arg0));
    }

    public static void LogFormat(string format, object arg0, object arg1)
    {
      LogFormat(s_defaultfunctionstatusverbositylevel, format, arg0, arg1);
    }

    public static void LogFormat(int verbosityLevel, string format, object arg0, object arg1)
    {
      LogMessage(verbosityLevel, String.Format(format, arg0, arg1));
    }

    public static void LogFormat(string format, object arg0, object arg1, object arg2)
    {
      LogFormat(s_defaultfunctionstatusverbositylevel, format, arg0, arg1, arg2);
    }

    public static void LogFormat(int verbosityLevel, string format, object arg0, object arg1, object arg2)
    {
      LogMessage(verbosityLevel, String.Format(format, arg0, arg1, arg2));
    }

    public static void LogFormat(string format, params object[] args)
    {
      LogFormat(s_defaultfunctionstatusverbositylevel, format, args);
    }

    public static void LogFormat(int verbosityLevel, string format, params object[] args)
    {
      LogMessage(verbosityLevel, String.Format(format, args));
    }

    /// <summary>
    /// Lets the caller choose the event type while keeping the default level 5.
    /// </summary>
    public static void LogFormat(EventLogEntryType eventlogentrytype, string format, params object[] args)
    {
      LogFormat(s_defaultfunctionstatusverbositylevel, eventlogentrytype, format, args);
    }

    public static void LogFormat(int verbosityLevel, EventLogEntryType eventlogentrytype, string format, params object[] args)
    {
      LogMessage(verbosityLevel, eventlogentrytype, string.Format(format, args));
    }

    // End Block Log Format
    //---------------------
    #endregion

    #region を ブロックするログメッセージ()
    //Start Block LogMessage
    //-----------------------
    
    public static void LogMessage(string message)
    {
      LogMessage(s_defaultfunctionstatusverbositylevel, message);
    }

    public static void LogMessage(int verbosityLevel, string message)
    {
      Logger.Instance.AddLogMessage(verbosityLevel, message, EventLogEntryType.Information);
    }

    public static void LogMessage(EventLogEntryType eventLogEntryType, string message)
    {
      LogMessage(s_defaultfunctionstatusverbositylevel, eventLogEntryType, message);
    }

    public static void LogMessage(int verbosityLevel, EventLogEntryType eventLogEntryType, string message)
    {
      Logger.Instance.AddLogMessage(verbosityLevel, message, eventLogEntryType);
    }

    /// <summary>
    /// Exceptions are logged as Error entries unless an event type is passed.
    /// </summary>
    public static void LogMessage(Exception ex)
    {
      LogMessage(s_defaultfunctionstatusverbositylevel, ex);
    }

    public static void LogMessage(int verbosityLevel, Exception ex)
    {
      Logger.Instance.AddLogMessage(verbosityLevel, ex, EventLogEntryType.Error);
    }

    public static void LogMessage(EventLogEntryType eventLogEntryType, Exception ex)
    {
      LogMessage(s_defaultfunctionstatusverbositylevel, eventLogEntryType, ex);
    }

    public static void LogMessage(int verbosityLevel, EventLogEntryType eventLogEntryType, Exception ex)
    {
      Logger.Instance.AddLogMessage(verbosityLevel, ex, eventLogEntryType);
    }

    public static void LogMessage(EventLogEntryType eventLogEntryType, Exception ex, string messageBeforeException)
    {
      LogMessage(s_defaultfunctionstatusverbositylevel, eventLogEntryType, ex, messageBeforeException);
    }

    public static void LogMessage(int verbosityLevel, EventLogEntryType eventLogEntryType, Exception ex, string messageBeforeException)
    {
      Logger.Instance.AddLogMessage(verbosityLevel, ex, eventLogEntryType, messageBeforeException);
    }

    //-----------------------
    //End Block LogMessage
    #endregion
    #region を ブロックする処理時間を記録します();
    // Start Block Log Timing

    private static Stopwatch _stopwatch;

    /// <summary>
    /// Setting true starts a new stopwatch from zero and clears all recorded tags, even when one is
    /// already running, because old tag times belong to the previous stopwatch. Setting false
    /// discards the stopwatch, after which AddEvent and the diff-to-now methods throw
    /// NullReferenceException.
    /// </summary>
    public static bool TimerOn
    {
      get { return _stopwatch != null; }
      set
      {
        if (value)
        {
          _stopwatch = Stopwatch.StartNew();
          s_eventtimespan.Clear();
        }
        else
        {
          _stopwatch = null;
        }
      }
    }

    // End Block Log Timing
    #endregion

    #region を ブロックする高度な時間()
    // Start Block LogEvent Timing

    private static Dictionary<string,TimeSpan> s_eventtimespan = new Dictionary<string, TimeSpan>();
    private static object meventtimespanlock=new Object();

    /// <summary>
    /// Stores the stopwatch time for the tag, overwriting an earlier time under the same tag.
    /// TimerOn must be true first.
    /// </summary>
    public static void AddEvent(string tag)
    {
      TimeSpan currentts=_stopwatch.Elapsed;
      lock (meventtimespanlock)
      {
        if (s_eventtimespan.ContainsKey(tag))
        {
          s_eventtimespan[tag] = currentts;
        }
        else
        {
          s_eventtimespan.Add(tag, currentts);
        }
      }
    }

    /// <summary>
    /// Records newTag, then logs its distance from fromTag. For example, fromTag at 2s, newTag at
    /// 6s and 100 units log a diff of 00:00:04, 25 units/sec and 0.04 sec/unit. Zero units or a
    /// zero diff give Infinity or NaN through double division, and an unknown fromTag throws
    /// KeyNotFoundException.
    /// </summary>
    public static void AddNewEventAndLogDiffWithAvg(string message, string newTag, string fromTag, long units)
    {
      AddEvent(newTag);
      TimeSpan diffts;
      lock (meventtimespanlock)
      {
        diffts = s_eventtimespan[newTag].Subtract(s_eventtimespan[fromTag]);
      }
      double units_persec = (double)units / diffts.TotalSeconds;
      double secs_per_unit = diffts.TotalSeconds /(double) units;
      LogFormat("{0} From:{1} To:{2} Diff:{3} Avg Units/Sec:{4} Sec/Unit:{5} Units:{6}", message, fromTag, newTag, diffts.ToString(), units_persec, secs_per_unit, units);
    }

    /// <summary>
    /// Records newTag at the current stopwatch time and logs newTag minus fromTag.
    /// </summary>
    public static void AddNewEventAndLogDiff(string message, string newTag, string fromTag)
    {
      AddEvent(newTag);
      LogEventDiff(message, fromTag, newTag);
    }

    /// <summary>
    /// Measures from fromTag to the stopwatch's current time without storing a new tag, using the
    /// same averages as AddNewEventAndLogDiffWithAvg.
    /// </summary>
    public static void LogEventDiffToNowWithAverages(string message, string fromTag, long units)
    {
      TimeSpan diffts = CalculateTimeSpanFromStopWatchAndFromTagTime(fromTag);
      double units_persec = (double)units / diffts.TotalSeconds;
      double secs_per_unit = diffts.TotalSeconds / (double)units;
      LogFormat("{0} From:{1} To:Now Diff:{2} Avg Units/Sec:{3} Sec/Unit:{4} Units:{5}", message, fromTag, diffts.ToString(), units_persec, secs_per_unit, units);
    }

    /// <summary>
    /// The stopwatch is read inside the lock, so the tag lookup and the current time are taken
    /// together.
    /// </summary>
    private static TimeSpan CalculateTimeSpanFromStopWatchAndFromTagTime(string fromTag)
    {
      TimeSpan diffts;
      lock (meventtimespanlock)
      {
        diffts = _stopwatch.Elapsed.Subtract(s_eventtimespan[fromTag]);
      }
      return diffts;
    }

    public static void LogEventDiffToNow(string message, string fromTag)
    {
      TimeSpan diffts = CalculateTimeSpanFromStopWatchAndFromTagTime(fromTag);
      LogFormat("{0} From:{1} To:Now Diff:{2}", message, fromTag, diffts.ToString());
    }

    /// <summary>
    /// The result is negative when toTag was recorded before fromTag.
    /// </summary>
    public static void LogEventDiff(string message, string fromTag, string toTag)
    {
      TimeSpan diffts;
      lock (meventtimespanlock)
      {
        diffts = s_eventtimespan[toTag].Subtract(s_eventtimespan[fromTag]);
      }
      LogFormat("{0} From:{1} To:{2} Diff:{3}",message,fromTag,toTag,diffts.ToString());
    }

    /// <summary>
    /// Removes only the tags; the stopwatch keeps running.
    /// </summary>
    public static void ClearEvents()
    {
      lock (meventtimespanlock)
      {
        s_eventtimespan.Clear();
      }
    }

    //End Block LogEvent Timing
    #endregion

    #region を ブロックする、例外オーバーロード()
    //Start Block Exception Overloads
    //--------------------------------------------------------------

    private void AddLogMessage(int verbositylevel, Exception ex, EventLogEntryType eventLogEntryType, string messageBeforeException)
    {
      // Checked before building the text, so dropped exceptions cost no string work.
      if (verbositylevel > Logger._verbositylevel) { return; }
      else
      {
        StringBuilder msg = new StringBuilder();
        msg.AppendLine(messageBeforeException);
        msg.AppendLine(ex.Message);
        while (ex.InnerException != null)
        {
          ex = ex.InnerException;
          msg.Append("\n" + ex.Message);
        }
        // By this point ex has been replaced by the innermost exception, so this overload logs the
        // innermost stack trace, unlike the overload below.
        msg.Append("\nStack trace: " + ex.StackTrace);
        AddLogMessage(verbositylevel, msg.ToString(), eventLogEntryType);
      }
    }

    private void AddLogMessage(int verbositylevel, Exception ex, EventLogEntryType eventLogEntryType)
    {
      if (verbositylevel > Logger._verbositylevel) { return; }
      else
      {
        StringBuilder msg = new StringBuilder(ex.Message);
        // Captured before the loop replaces ex, so this overload logs the outermost exception's
        // stack trace.
        string stacktrace = ex.StackTrace;
        while (ex.InnerException != null)
        {
          ex = ex.InnerException;
          msg.Append("\n" + ex.Message);
        }
        msg.Append("\nStack trace: " + stacktrace);
        AddLogMessage(verbositylevel, msg.ToString(), eventLogEntryType);
      }
    }

    /// <summary>
    /// イベントログエントリタイプでメッセージをログに記録するメソッド
    /// はすべての例外のオーバーロードから呼び出されます
    /// </summary>
    private void AddLogMessage(int verbosityLevel, string message, EventLogEntryType eventLogEntryType)
    {
      // Every public path ends here, so this is the single place where filtering happens for
      // plain-text messages.
      if (verbosityLevel > Logger._verbositylevel) { return; }
      lock(mEntryTimeLock)
      {
        // Updated only for accepted messages, and before the observers run.
        Logger._lastlogdatetime = DateTime.Now;
      }
      //--For each subscriber call the Message Received event
      for (int i = 0; i < this.mObservers.Count; i++)
      {
        // Observers run one after another on the caller's thread, and an exception from one stops
        // the rest. Each receives the level so it can filter further.
        this.mObservers[i].ProcessLogMessage(verbosityLevel, message, eventLogEntryType);
      }
    }

    //End Block Exception Overloads
    //--------------------------------------------------------------
    #endregion

    //-----------------
    // End Logging
    #endregion

    #region ブロックするツールを追加できます
    //Start Block Helper Tools that can add loggers
    //-----------------------------------------------

    #region を ブロックするファイルロガー
    //Start Block File

    public static void AddFileLoggerObserverWithDefaultsAndWithoutProcessIDOrDate(string logNamePrefix)
    {
      // Uses ".log" as the suffix, with none of the placeholders the other defaults add, and the
      // default c:\data\logs\ directory.
      AddFileLoggerObserver(logNamePrefix, @"c:\data\logs\", ".log", "yyMMdd");
    }

    public static void AddFileLoggerObserverWithDefaultsAndWithoutProcessID(string logNamePrefix)
    {
      AddFileLoggerObserver(logNamePrefix, @"c:\data\logs\", "_{0}.log", "yyMMdd");
    }

    public static void AddFileLoggerObserver(string logNamePrefix)
    {
      AddFileLoggerObserver(logNamePrefix, @"c:\data\logs\");
    }

    public static void AddFileLoggerObserver(string logNamePrefix, string fileNameLocation)
    {
      AddFileLoggerObserver(logNamePrefix, fileNameLocation, "_{0}_{1}.log", "yyMMdd");
    }

    public static void AddFileLoggerObserver(string logNamePrefix, string fileNameLocation, string logNameSuffix)
    {
      AddFileLoggerObserver(logNamePrefix, fileNameLocation, logNameSuffix, "yyMMdd");
    }

    /// <summary>
    /// The file format is the prefix plus the suffix, stored unformatted; for example "app" and
    /// "_{0}_{1}.log" give "app_{0}_{1}.log". A new FileLogger is created and registered on every
    /// call.
    /// </summary>
    public static void AddFileLoggerObserver(string logNamePrefix, string fileNameLocation, string logNameSuffix, string fileDateFormat)
    {
      FileLogger msgl = new FileLogger();

      msgl.FileFormat = logNamePrefix + logNameSuffix;
      msgl.FileNameLocation = fileNameLocation;
      msgl.FileDateFormat = fileDateFormat;

      Logger.Instance.RegisterObserver(msgl);
    }
    //End Block File
    #endregion

    #region を ブロックするデバッガ
    //Start Block Debug

    public static void AddDebugObserver()
    {
    }
    public static void AddDebugObserver(int verbosity, bool removeLines)
    {
    }
    public static void AddDebugObserver(int verbosity, bool removeLines, int processCharacterLength)
    {
    }
    //End Block Debug
    #endregion

    #region を ブロックするイベントログ()
    //Start Block Event Log

    public static void AddEventLogObserver()
    {
      // Uses the name of the calling assembly's first module, such as "App.exe", as the event
      // source.
      AddEventLogObserver(System.Reflection.Assembly.GetCallingAssembly().GetModules()[0].Name);
    }

    public static void AddEventLogObserver(string source)
    {
      // Creating an event source needs administrative rights, so this branch can fail for an
      // ordinary user when the source is missing.
      if (!System.Diagnostics.EventLog.SourceExists(source))
      {
        System.Diagnostics.EventLog.CreateEventSource(source, "Application");
      }
      EventLogLogger eventlogger = new EventLogLogger(new System.Diagnostics.EventLog("Application", ".", source));

      Logger.Instance.RegisterObserver(eventlogger);
    }
    //End Block Event Log
    #endregion

    #region を ブロックするエディタログ
    //Start Block Editor Log

    public static void AddLoggerTextWriter()
    {
      // Replaces any writer set earlier.
      LoggerTextWriter = new LoggerTextWriter(4);
    }
    //End Block Editor Log
    #endregion

    //-----------------------------------------------
    // End Block Helper Tools that can add loggers
    #endregion
  }
}
