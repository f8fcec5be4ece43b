namespace SchedulerStorageNamespace
{
    /// <summary>
    /// The appointment_type values the cache copies into the scheduler whatever their dates
    /// (frmMain.FetchAppointments): they are the storage's own type numbers (1 the recurrence pattern,
    /// 3 and 4 its changed and deleted occurrences) under this program's names; Normal (0) is copied
    /// only when it falls in the fetched interval.
    /// </summary>
    public enum AppointmentType
    {
        Normal = 0,
        Hustler = 1,
        AvailIndicator = 3,
        Note = 4,
    }
}
