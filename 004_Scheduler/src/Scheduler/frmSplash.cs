/*
 * Shows an about box whose text comes entirely from the APP.* global settings, centred on screen,
 * and closes on any click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Scheduler
{
    /// <summary>The about window: the program's name, version, company and copyright; a click closes it.</summary>
    public class frmSplash : XtraForm
    {
        public frmSplash()
        {
            Text = "About " + Globals.Gl.Get("APP.TITLE");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 170);
            var text = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 10f),
                Text = Globals.Gl.Get("APP.TRADEMARK") + Environment.NewLine
                    + "Version " + Globals.Gl.Get("APP.VERSION") + Environment.NewLine
                    + Globals.Gl.Get("APP.DESCRIPTION") + Environment.NewLine + Environment.NewLine
                    + Globals.Gl.Get("APP.COMPANY") + Environment.NewLine
                    + Globals.Gl.Get("APP.COPYRIGHT"),
            };
            // The label fills the whole client area, so clicks land on it rather than on the form;
            // both handlers are needed for a click anywhere to close the window.
            text.Click += (s, e) => Close();
            Controls.Add(text);
            Click += (s, e) => Close();
        }
    }
}
