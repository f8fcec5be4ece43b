/*
 * Builds the Scheduler's preferences dialog in code and ties each editor to a saved setting. Page
 * adds one tab per area. Each Add call puts a caption and an editor on one row and records the
 * editor's default under its Name, which serves as both the control name and the setting key. Once
 * every row exists, each recorded key is registered with XMLControlPersistence. It fills the
 * editors when the form loads and writes them back when OK is clicked. A new setting therefore
 * needs only one Add call with an unused Name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Valrovio.VisualFramework.Configuration;

namespace Scheduler
{
    /// <summary>
    /// The Scheduler's preferences. Each editor is named by its setting key in the local settings
    /// file that frmMain reads (APP.CONDENSEDTITLE + ".config"); XMLControlPersistence loads them on
    /// opening and OK saves them. Times are kept as ticks, as frmMain reads them.
    /// </summary>
    public class frmPreferences : XtraForm
    {
        /// <summary>
        /// Holds one page per settings area; Page appends to it, so the tabs appear in the order
        /// the constructor creates them.
        /// </summary>
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly XMLControlPersistence persistence;

        public frmPreferences()
        {
            Text = "Preferences";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 420);
            MinimizeBox = MaximizeBox = false;

            // Shared by both time-scale combos; each default such as "30 minutes" is written as
            // exactly the text of one of these items.
            var scales = new[] { "5 minutes", "6 minutes", "10 minutes", "15 minutes", "20 minutes", "30 minutes", "60 minutes" };
            var page = Page("Appointments");
            Add(page, "Default subject:", new TextEdit { Name = "txSubject" }, "");
            Add(page, "Default location:", new TextEdit { Name = "txLocation" }, "");
            Add(page, "", Check("checkSetReminders", "Set a reminder on new appointments"), "false");
            Add(page, "Remind before:", new DevExpress.XtraScheduler.UI.DurationEdit { Name = "durationReminders" }, "0 Seconds");
            // Radio takes value and caption pairs, so the default names a value: "RemindersAll",
            // which is shown as "All calendars".
            Add(page, "Reminders:", Radio("radioEnableReminders", "RemindersAll", "All calendars", "RemindersCheckedResources", "Checked calendars only", "RemindersDisable", "None"), "RemindersAll");
            Add(page, "Reminder sound:", Combo("comboReminderSound", "None", "Asterisk", "Beep", "Exclamation", "Hand", "Question"), "");

            page = Page("Day");
            Add(page, "Time scale:", Combo("comboTimeScale", scales), "30 minutes");
            // Times are stored as ticks: Ticks(9) is 9 × 36,000,000,000 = 324,000,000,000, which
            // is 9:00.
            Add(page, "Work day starts:", Time("timeWorkDayStart"), Ticks(9));
            Add(page, "Work day ends:", Time("timeWorkDayEnd"), Ticks(18));
            Add(page, "Visible from:", Time("timeDayVisibleHoursStart"), Ticks(6));
            Add(page, "Visible until:", Time("timeDayVisibleHoursEnd"), Ticks(21));
            Add(page, "", Check("checkShowWorkHoursOnly", "Show work hours only"), "false");
            Add(page, "Days shown:", Spin("spinDayViewDayCount", 1, 7), "1");

            page = Page("Work Week");
            // The Work Week keys end in WorkWeek so they don't collide with the Day keys; a
            // repeated Name would overwrite the earlier entry in defaults.
            Add(page, "Time scale:", Combo("comboTimeScaleWorkWeek", scales), "30 minutes");
            Add(page, "Work day starts:", Time("timeWorkDayStartWorkWeek"), Ticks(9));
            Add(page, "Work day ends:", Time("timeWorkDayEndWorkWeek"), Ticks(18));
            Add(page, "Visible from:", Time("timeDayVisibleHoursStartWorkWeek"), Ticks(6));
            Add(page, "Visible until:", Time("timeDayVisibleHoursEndWorkWeek"), Ticks(21));

            page = Page("Week / Month");
            Add(page, "", Check("checkShowStartTimeWeek", "Week: show start time"), "true");
            Add(page, "", Check("checkShowEndTimeWeek", "Week: show end time"), "true");
            Add(page, "", Check("checkShowTimeAsClockWeek", "Week: show time as clock"), "false");
            Add(page, "", Check("checkShowStartTimeMonth", "Month: show start time"), "true");
            Add(page, "", Check("checkShowEndTimeMonth", "Month: show end time"), "true");
            Add(page, "", Check("checkShowTimeAsClockMonth", "Month: show time as clock"), "false");
            Add(page, "", Check("checkCompressWeekend", "Month: compress weekend"), "false");
            Add(page, "", Check("checkShowWeekend", "Month: show weekend"), "true");
            Add(page, "Weeks shown:", Spin("spinWeekCount", 1, 6), "5");

            page = Page("Timeline");
            var timeline = new CheckedListBoxControl { Name = "checkedListBoxTimeLineScale", Height = 120, CheckOnClick = true };
            foreach (var s in new[] { "Year", "Quarter", "Month", "Week", "Day", "Hour", "15 Minutes" }) timeline.Items.Add(new CheckedListBoxItem(s));
            Add(page, "Scales:", timeline, "Day");

            page = Page("General");
            // The stored value "Resource" is shown with the caption "Calendar".
            Add(page, "Group by:", Radio("radioGroupBy", "None", "None", "Date", "Date", "Resource", "Calendar"), "Resource");
            Add(page, "Load days ahead:", Spin("spinDaysAhead", 1, 3650), "30");
            Add(page, "Load days behind:", Spin("spinDaysBehind", 1, 3650), "60");
            Add(page, "Auto refresh (seconds):", Spin("spinAutoRefresh", 10, 3600), "180");
            Add(page, "Search recurring (days):", Spin("spinEditSearchRecurringDays", 1, 3650), "100");

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // With RightToLeft flow the first control added sits at the right edge, so Cancel is
            // rightmost and OK stands to its left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // The Fill control is added before the Bottom one because docking is laid out starting
            // from the last control added. The buttons therefore take their strip first, and the
            // tabs fill what is left above it.
            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            // The file is the condensed title plus ".config", in the folder made by joining the
            // two path settings with a backslash.
            persistence = new XMLControlPersistence(this, Globals.Gl.Get("APP.LOCALAPPLICATIONDATAPATH") + "\\" + Globals.Gl.Get("APP.APPLICATIONDATAPATH"), Globals.Gl.Get("APP.CONDENSEDTITLE") + ".config");
            // defaults is already filled here: its field initializer runs before the constructor
            // body, and every Add call above has recorded its key.
            foreach (var entry in defaults) persistence.addPersistControl(entry.Key, entry.Key, entry.Value);
            // Loading on Load rather than here applies the saved values once all editors are built
            // and the form is about to show.
            Load += (s, e) => persistence.getConfiguration();
            // The OK button's DialogResult closes the dialog only after this handler runs, so the
            // settings are saved first; Cancel saves nothing.
            ok.Click += (s, e) => persistence.saveConfiguration();
        }

        /// <summary>
        /// Maps each editor Name to its default text; Add writes it, and the constructor reads it
        /// once to register the persisted controls.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, string> defaults = new System.Collections.Generic.Dictionary<string, string>();

        static string Ticks(int hours) { return TimeSpan.FromHours(hours).Ticks.ToString(); }

        /// <summary>
        /// Each page is a two-column table: a fixed 150-pixel caption column and an editor column
        /// that takes the remaining width.
        /// </summary>
        TableLayoutPanel Page(string caption)
        {
            var tab = new TabPage(caption);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tab.Controls.Add(table);
            tabs.TabPages.Add(tab);
            return table;
        }

        void Add(TableLayoutPanel page, string caption, Control editor, string defaultValue)
        {
            defaults[editor.Name] = defaultValue;
            // A label is added even when the caption is empty, so every row gets a label and then
            // an editor. Without it, the editor would land in the caption column and shift every
            // following row.
            page.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            editor.Dock = DockStyle.Top;
            page.Controls.Add(editor);
        }

        static CheckEdit Check(string name, string caption)
        {
            var check = new CheckEdit { Name = name };
            check.Properties.Caption = caption;
            return check;
        }

        static ComboBoxEdit Combo(string name, params string[] items)
        {
            var combo = new ComboBoxEdit { Name = name };
            combo.Properties.Items.AddRange(items);
            return combo;
        }

        static SpinEdit Spin(string name, int min, int max)
        {
            var spin = new SpinEdit { Name = name };
            spin.Properties.MinValue = min;
            spin.Properties.MaxValue = max;
            return spin;
        }

        static TimeEdit Time(string name)
        {
            return new TimeEdit { Name = name };
        }

        /// <summary>A radio group of (value, caption) pairs.</summary>
        static RadioGroup Radio(string name, params string[] valuesAndCaptions)
        {
            // valuesAndCaptions must hold an even number of strings, because an odd count makes
            // the loop read past the end. Height allows 24 pixels per item: three pairs (six
            // strings) give 24 × 6 / 2 = 72.
            var radio = new RadioGroup { Name = name, Height = 24 * valuesAndCaptions.Length / 2 };
            for (int i = 0; i < valuesAndCaptions.Length; i += 2)
                radio.Properties.Items.Add(new RadioGroupItem(valuesAndCaptions[i], valuesAndCaptions[i + 1]));
            return radio;
        }
    }
}
