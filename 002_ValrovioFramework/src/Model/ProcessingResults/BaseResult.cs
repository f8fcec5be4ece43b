using System;

namespace Valrovio.Framework.Model.ProcessingResults
{
    /// <summary>
    /// One result of a processing run.
    /// </summary>
    public abstract class BaseResult
    {
        /// <summary>
        /// Log format: {0} DateStarted, {1} Id, {2} PrivateMessage, {3} LongMessage,
        /// {4} ShortMessage, {5} ResultType.
        /// </summary>
        public const string LONGMESSAGEWITHID = "{5} {1}: {3}";

        public Guid? Id { get; set; }
        public DateTime? DateStarted { get; set; }
        public string LongMessage { get; set; }
        public string PrivateMessage { get; set; }
        public string ShortMessage { get; set; }
        public object Record { get; set; }

        public abstract string ResultType { get; }
    }
}
