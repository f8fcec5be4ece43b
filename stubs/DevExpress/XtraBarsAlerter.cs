// Stand-in for DevExpress (DevExpress.XtraBars.Alerter): an alert is a small borderless window with a caption
// and text shown at the bottom right of the screen, closing itself after AutoFormDelay milliseconds.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormDisplaySpeed { Fast, Moderate, Slow }

    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
        public int AutoFormDelay { get; set; } = 7000;
        /// <summary>
        /// FormDisplaySpeed is never read here, so the alert appears at once, whereas DevExpress
        /// animates the alert window's appearance at this speed.
        /// </summary>
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }

        public void Show(Form owner, string caption, string text, Image image)
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(320, 110), Text = caption };
            var title = new Label { Dock = DockStyle.Top, Height = 24, Text = caption, Image = image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(image != null ? image.Width + 4 : 0, 0, 0, 0) };
            AppearanceCaption.ApplyTo(title);
            var body = new Label { Dock = DockStyle.Fill, Text = text };
            AppearanceText.ApplyTo(body);
            form.Controls.Add(body);
            form.Controls.Add(title);
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = AutoFormDelay };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => timer.Dispose();
            form.Show(owner);
            timer.Start();
        }
    }
}
