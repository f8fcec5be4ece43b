namespace Scheduler.Models
{
    /// <summary>
    /// The licence limits stored as JSON in the database setting "datalicenses".
    /// </summary>
    public class ScheduFlowLicense
    {
        /// <summary>Number of active calendars (resources) the licence allows; null when it sets none.</summary>
        public int? Calendars { get; set; }
    }
}
