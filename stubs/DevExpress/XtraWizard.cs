// Stand-in for DevExpress (DevExpress.XtraWizard): a wizard showing one page at a time with Back, Next/Finish
// and Cancel buttons that raise PrevClick, NextClick, FinishClick and CancelClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class BaseWizardPage : Panel
    {
        bool allowNext = true;
        internal WizardControl Wizard;
        public BaseWizardPage() { Dock = DockStyle.Fill; Visible = false; }
        public bool AllowNext { get { return allowNext; } set { allowNext = value; Wizard?.UpdateButtons(); } }
        public override string Text { get { return base.Text; } set { base.Text = value; Wizard?.UpdateButtons(); } }

        /// <summary>A label docked at the top of the page for the page's own text.</summary>
        protected Label AddTextLabel()
        {
            var l = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 60, Padding = new Padding(8) };
            Controls.Add(l);
            return l;
        }
    }

    public class WizardPage : BaseWizardPage
    {
        string description;
        public string DescriptionText { get { return description; } set { description = value; Wizard?.UpdateButtons(); } }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        readonly Label intro, proceed;
        public WelcomeWizardPage() { proceed = AddTextLabel(); proceed.Dock = DockStyle.Bottom; intro = AddTextLabel(); }
        public string IntroductionText { get { return intro.Text; } set { intro.Text = value; } }
        public string ProceedText { get { return proceed.Text; } set { proceed.Text = value; } }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        readonly Label finish, proceed;
        public CompletionWizardPage() { proceed = AddTextLabel(); proceed.Dock = DockStyle.Bottom; finish = AddTextLabel(); }
        public string FinishText { get { return finish.Text; } set { finish.Text = value; } }
        public string ProceedText { get { return proceed.Text; } set { proceed.Text = value; } }
    }

    public class WizardPageCollection : List<BaseWizardPage>
    {
        readonly WizardControl wizard;
        internal WizardPageCollection(WizardControl wizard) { this.wizard = wizard; }
        public new void Add(BaseWizardPage page) { base.Add(page); wizard.Adopt(page); wizard.UpdateButtons(); }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 56, BackColor = SystemColors.Window };
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(Control.DefaultFont, FontStyle.Bold), Padding = new Padding(8, 4, 0, 0) };
        readonly Label description = new Label { Dock = DockStyle.Fill, Padding = new Padding(16, 2, 0, 0) };
        readonly Panel body = new Panel { Dock = DockStyle.Fill };
        readonly Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        readonly Button back = new Button { Text = "< Back", AutoSize = true }, next = new Button { Text = "Next >", AutoSize = true }, cancel = new Button { Text = "Cancel", AutoSize = true };
        BaseWizardPage selected;
        string finishText = "Finish";

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            Pages = new WizardPageCollection(this);
            header.Controls.Add(description);
            header.Controls.Add(title);
            buttons.Controls.AddRange(new Control[] { cancel, next, back });
            buttons.Layout += (s, e) =>
            {
                int x = buttons.ClientSize.Width - 8;
                foreach (var b in new[] { cancel, next, back }) { x -= b.Width; b.Location = new Point(x, (buttons.Height - b.Height) / 2); x -= 6; }
            };
            base.Controls.Add(body);
            base.Controls.Add(header);
            base.Controls.Add(buttons);
            back.Click += (s, e) => Prev();
            next.Click += (s, e) => { if (IsFinishPage) Finish(); else Next(); };
            cancel.Click += (s, e) => Cancel();
        }

        public WizardPageCollection Pages { get; }
        public string FinishText { get { return finishText; } set { finishText = value; UpdateButtons(); } }
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;

        /// <summary>Pages added to Controls (as the designer does) live in the body under the header.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage p) { body.Controls.Add(p); Adopt(p); }
        }

        internal void Adopt(BaseWizardPage page)
        {
            page.Wizard = this;
            if (page.Parent != body) body.Controls.Add(page);
            if (selected == null && Pages.Contains(page)) SelectedPage = page;
        }

        public BaseWizardPage SelectedPage
        {
            get { return selected; }
            set
            {
                if (value == null || value == selected) return;
                if (value.Parent != body) Adopt(value);
                selected = value;
                foreach (var p in Pages) p.Visible = p == value;
                value.Visible = true;
                value.BringToFront();
                UpdateButtons();
            }
        }
        int SelectedPageIndex => Pages.IndexOf(selected);

        bool IsFinishPage => selected is CompletionWizardPage || (Pages.Count > 0 && selected == Pages[Pages.Count - 1]);

        internal void UpdateButtons()
        {
            if (selected == null) return;
            bool interior = !(selected is WelcomeWizardPage) && !(selected is CompletionWizardPage);
            header.Visible = interior;
            title.Text = selected.Text;
            description.Text = (selected as WizardPage)?.DescriptionText;
            back.Enabled = SelectedPageIndex > 0;
            next.Text = IsFinishPage ? FinishText : "Next >";
            next.Enabled = selected.AllowNext;
        }

        void Next()
        {
            var args = new WizardCommandButtonClickEventArgs(selected);
            NextClick?.Invoke(this, args);
            if (args.Handled) return;
            int i = SelectedPageIndex;
            if (i + 1 < Pages.Count) SelectedPage = Pages[i + 1];
        }
        void Prev()
        {
            var args = new WizardCommandButtonClickEventArgs(selected);
            PrevClick?.Invoke(this, args);
            if (args.Handled) return;
            int i = SelectedPageIndex;
            if (i > 0) SelectedPage = Pages[i - 1];
        }
        void Finish()
        {
            var args = new CancelEventArgs();
            FinishClick?.Invoke(this, args);
            if (args.Cancel) return;
            var form = FindForm();
            if (form != null) { form.DialogResult = DialogResult.OK; form.Close(); }
        }
        /// <summary>
        /// Cancel closes the hosting form with DialogResult.Cancel and raises no event, unlike the
        /// DevExpress WizardControl, which raises CancelClick when its Cancel button is pressed.
        /// </summary>
        void Cancel()
        {
            var form = FindForm();
            if (form != null) { form.DialogResult = DialogResult.Cancel; form.Close(); }
        }

        public void BeginInit() { }
        public void EndInit() { if (selected == null && Pages.Count > 0) SelectedPage = Pages[0]; UpdateButtons(); }
    }
}
