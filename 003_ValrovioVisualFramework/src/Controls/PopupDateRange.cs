using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls
{
    /// <summary>
    /// Shows a date range as text; its drop-down button opens two calendars to pick the start
    /// and end dates. The start is always the first day of the range. With IncludeEndDate the end
    /// day belongs to the range (end on or after start); without it the end is the first day
    /// after the range (end at least one day after start).
    /// </summary>
    public class PopupDateRange : UserControl
    {
        private DateTime m_dtStart = DateTime.Today;
        private DateTime m_dtEnd = DateTime.Today;
        private bool m_bIncludeEndDate = true;
        private string m_strDateFormat = "d";
        private string m_strStartCaption = "";
        private string m_strEndCaption = "";
        private TextBox txtRange;
        private Button cmdDrop;
        private ToolStripDropDown dropDown;
        private MonthCalendar calStart;
        private MonthCalendar calEnd;

        public PopupDateRange()
        {
            cmdDrop = new Button { Text = "▼", Dock = DockStyle.Right, Width = 22 };
            txtRange = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
            Controls.Add(txtRange);
            Controls.Add(cmdDrop);
            Height = txtRange.Height;

            // The calendars size themselves to the pop-up's font once they are in the panel.
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            Panel panel = new Panel { Font = dropDown.Font };
            calStart = new MonthCalendar { MaxSelectionCount = 1 };
            calEnd = new MonthCalendar { MaxSelectionCount = 1 };
            Label lblStart = new Label();
            Label lblEnd = new Label();
            panel.Controls.AddRange(new Control[] { lblStart, lblEnd, calStart, calEnd });
            lblStart.SetBounds(4, 4, calStart.Width, lblStart.PreferredHeight);
            calStart.Location = new Point(4, lblStart.Bottom + 2);
            calEnd.Location = new Point(calStart.Right + 8, calStart.Top);
            lblEnd.SetBounds(calEnd.Left, 4, calEnd.Width, lblStart.Height);
            panel.Size = new Size(calEnd.Right + 4, calStart.Bottom + 4);
            dropDown.Items.Add(new ToolStripControlHost(panel) { AutoSize = false, Size = panel.Size, Margin = Padding.Empty, Padding = Padding.Empty });

            cmdDrop.Click += delegate
            {
                lblStart.Text = "Start: " + StartCaption;
                lblEnd.Text = "End: " + EndCaption;
                calStart.SetDate(StartDate);
                calEnd.SetDate(EndDate);
                dropDown.Show(this, new Point(0, Height));
            };
            calStart.DateSelected += delegate { StartDate = calStart.SelectionStart; calEnd.SetDate(EndDate); };
            calEnd.DateSelected += delegate { EndDate = calEnd.SelectionStart; calStart.SetDate(StartDate); };
            RefreshText();
        }

        public string DateFormat
        {
            get { return m_strDateFormat; }
            set { m_strDateFormat = value; RefreshText(); }
        }

        public string StartCaption
        {
            get { return m_strStartCaption; }
            set { m_strStartCaption = value; RefreshText(); }
        }

        public string EndCaption
        {
            get { return m_strEndCaption; }
            set { m_strEndCaption = value; RefreshText(); }
        }

        public bool IncludeEndDate
        {
            get { return m_bIncludeEndDate; }
            set { m_bIncludeEndDate = value; m_dtEnd = Max(m_dtEnd, m_dtStart.Add(MinimumSpan)); RefreshText(); }
        }

        /// <summary>
        /// First day of the range (time of day dropped). A start past the end moves the end along.
        /// </summary>
        public DateTime StartDate
        {
            get { return m_dtStart; }
            set
            {
                m_dtStart = value.Date;
                m_dtEnd = Max(m_dtEnd, m_dtStart.Add(MinimumSpan));
                RefreshText();
            }
        }

        /// <summary>
        /// Last day of the range, or the day after it without IncludeEndDate. An end before the
        /// start moves the start along.
        /// </summary>
        public DateTime EndDate
        {
            get { return m_dtEnd; }
            set
            {
                m_dtEnd = value.Date;
                if (m_dtStart > m_dtEnd.Subtract(MinimumSpan))
                    m_dtStart = m_dtEnd.Subtract(MinimumSpan);
                RefreshText();
            }
        }

        /// <summary>
        /// The pop-up is not a child control, so it is disposed here with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dropDown.Dispose();
            base.Dispose(disposing);
        }

        private TimeSpan MinimumSpan
        {
            get { return m_bIncludeEndDate ? TimeSpan.Zero : TimeSpan.FromDays(1); }
        }

        private static DateTime Max(DateTime a, DateTime b)
        {
            return a > b ? a : b;
        }

        private void RefreshText()
        {
            string format = string.IsNullOrEmpty(m_strDateFormat) ? "d" : m_strDateFormat;
            txtRange.Text = m_dtStart.ToString(format) + (string.IsNullOrEmpty(m_strStartCaption) ? "" : " (" + m_strStartCaption + ")")
                + " - " + m_dtEnd.ToString(format) + (string.IsNullOrEmpty(m_strEndCaption) ? "" : " (" + m_strEndCaption + ")");
        }
    }
}
