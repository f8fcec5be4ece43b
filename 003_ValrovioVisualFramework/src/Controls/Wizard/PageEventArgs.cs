using System;

namespace Valrovio.VisualFramework.Controls.Wizard
{
    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>
    /// Arguments of a page's CloseFromNext/CloseFromBack. Page is the page the wizard goes to;
    /// a handler may point it elsewhere, or at the closing page to stay.
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        public WizardPage Page { get; set; }

        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }
    }
}
