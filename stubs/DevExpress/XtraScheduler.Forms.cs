// Stand-in for DevExpress (DevExpress.XtraScheduler.UI): the scheduler editors that the Scheduler's own
// classes (control persistence) name; a duration is edited as its text.
namespace DevExpress.XtraScheduler.UI
{
    public class DurationEdit : DevExpress.XtraEditors.TextEdit { }
}
