using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls.Wizard
{
    /// <summary>
    /// Page-by-page wizard: shows one WizardPage at a time above a Back / Next (Finish) / Cancel bar.
    /// </summary>
    public class Wizard : UserControl
    {
        private PageCollection m_Pages;
        private int m_nPageIndex = -1;
        private Panel panelButtons;
        private Button cmdBack;
        private Button cmdNext;
        private Button cmdCancel;

        public Wizard()
        {
            m_Pages = new PageCollection(this);
            panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 48 };
            cmdBack = new Button { Text = "< Back", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cmdNext = new Button { Text = "Next >", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cmdCancel = new Button { Text = "Cancel", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            panelButtons.Controls.AddRange(new Control[] { cmdBack, cmdNext, cmdCancel });
            panelButtons.Resize += delegate
            {
                cmdCancel.Location = new System.Drawing.Point(panelButtons.Width - cmdCancel.Width - 12, 12);
                cmdNext.Location = new System.Drawing.Point(cmdCancel.Left - cmdNext.Width - 12, 12);
                cmdBack.Location = new System.Drawing.Point(cmdNext.Left - cmdBack.Width, 12);
            };
            Controls.Add(panelButtons);
            cmdBack.Click += delegate { Back(); };
            cmdNext.Click += delegate { Next(); };
            cmdCancel.Click += delegate
            {
                Form f = FindForm();
                if (f != null)
                    f.DialogResult = DialogResult.Cancel;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PageCollection Pages { get { return m_Pages; } }

        public bool NextEnabled
        {
            get { return cmdNext.Enabled; }
            set { cmdNext.Enabled = value; }
        }

        /// <summary>
        /// Index of the page shown. Setting it shows that page and hides the others; no page
        /// events are raised.
        /// </summary>
        public int PageIndex
        {
            get { return m_nPageIndex; }
            set
            {
                if (value < -1 || value >= m_Pages.Count)
                    throw new ArgumentOutOfRangeException("PageIndex");
                m_nPageIndex = value;
                for (int i = 0; i < m_Pages.Count; i++)
                {
                    m_Pages[i].Visible = (i == value);
                    if (i == value)
                        m_Pages[i].BringToFront();
                }
                cmdBack.Enabled = value > 0;
                cmdNext.Text = (value >= 0 && m_Pages[value].IsFinishPage) ? "Finish" : "Next >";
            }
        }

        /// <summary>
        /// Starts on the first page.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (m_Pages.Count > 0)
                PageIndex = 0;
            base.OnLoad(e);
        }

        /// <summary>
        /// Leaves the current page forwards. Its CloseFromNext handlers may change the target page;
        /// when the target is another page it is shown and gets ShowFromNext. On the last page
        /// (no target) only CloseFromNext is raised.
        /// </summary>
        public void Next()
        {
            if (m_nPageIndex < 0)
                return;
            WizardPage current = m_Pages[m_nPageIndex];
            PageEventArgs e = new PageEventArgs(m_nPageIndex + 1 < m_Pages.Count ? m_Pages[m_nPageIndex + 1] : null);
            current.OnCloseFromNext(e);
            if (e.Page != null && e.Page != current)
            {
                PageIndex = m_Pages.IndexOf(e.Page);
                e.Page.OnShowFromNext();
            }
        }

        /// <summary>
        /// Leaves the current page backwards, the mirror of Next.
        /// </summary>
        public void Back()
        {
            if (m_nPageIndex <= 0)
                return;
            WizardPage current = m_Pages[m_nPageIndex];
            PageEventArgs e = new PageEventArgs(m_Pages[m_nPageIndex - 1]);
            current.OnCloseFromBack(e);
            if (e.Page != null && e.Page != current)
            {
                PageIndex = m_Pages.IndexOf(e.Page);
                e.Page.OnShowFromBack();
            }
        }
    }
}
