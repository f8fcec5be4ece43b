using System;
using System.Linq;
using DevExpress.XtraEditors;

namespace Valrovio.VisualFramework.Controls
{
    /// <summary>
    /// A lookup of this machine's time zones: shows each one's display name, its value is the time
    /// zone's Id (as TimeZoneInfo.FindSystemTimeZoneById takes it).
    /// </summary>
    public class TimeZoneLookupEdit : LookUpEdit
    {
        protected override void OnHandleCreated(EventArgs e)
        {
            Properties.DataSource = TimeZoneInfo.GetSystemTimeZones().Select(z => new { z.Id, z.DisplayName }).ToList();
            Properties.DisplayMember = "DisplayName";
            Properties.ValueMember = "Id";
            base.OnHandleCreated(e);
        }
    }
}
