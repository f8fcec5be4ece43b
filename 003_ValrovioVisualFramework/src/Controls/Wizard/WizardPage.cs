using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls.Wizard
{
    /// <summary>
    /// One page of a Wizard. The Wizard raises the Close events when leaving the page and the Show
    /// events when arriving.
    /// </summary>
    [Designer(typeof(WizardPageDesigner))]
    public class WizardPage : Panel
    {
        /// <summary>
        /// On a finish page the Next button reads Finish.
        /// </summary>
        public bool IsFinishPage { get; set; }

        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;
        public event EventHandler ShowFromNext;
        public event EventHandler ShowFromBack;

        internal void OnCloseFromNext(PageEventArgs e)
        {
            if (CloseFromNext != null)
                CloseFromNext(this, e);
        }

        internal void OnCloseFromBack(PageEventArgs e)
        {
            if (CloseFromBack != null)
                CloseFromBack(this, e);
        }

        internal void OnShowFromNext()
        {
            if (ShowFromNext != null)
                ShowFromNext(this, EventArgs.Empty);
        }

        internal void OnShowFromBack()
        {
            if (ShowFromBack != null)
                ShowFromBack(this, EventArgs.Empty);
        }
    }
}
