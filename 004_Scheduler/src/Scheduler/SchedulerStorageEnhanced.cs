/*
 * Extends the scheduler storage so callers can start its appointment loading through one public
 * method without arguments.
 */
using DevExpress.XtraScheduler;

namespace Scheduler
{
    public class SchedulerStorageEnhanced : SchedulerStorage
    {
        public SchedulerStorageEnhanced()
        {
        }

        public SchedulerStorageEnhanced(System.ComponentModel.IContainer components)
            : base(components)
        {
        }

        public void LoadAppointments()
        {
            // Calls the base overload with a fixed true flag, so callers cannot choose another
            // value.
            base.LoadAppointments(true);
        }
    }
}
