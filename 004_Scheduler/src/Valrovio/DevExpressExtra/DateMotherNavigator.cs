/*
 * Exposes the date navigator's protected LayoutChanged so callers can force a layout refresh.
 */
using DevExpress.XtraScheduler;

namespace Valrovio.DevExpressExtra
{
    public class DateMotherNavigator:DateNavigator
    {
        public void RefreshLayout()
        {
            base.LayoutChanged();
        }
    }
}
