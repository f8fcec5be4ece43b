using System.Drawing;

namespace Scheduler
{
    public partial class frmMain
    {
        public delegate void SetNotifyIconDelegate(Icon iconNotify);

        /// <summary>Sets the tray icon; AnimateTray invokes it on the form's thread.</summary>
        internal SetNotifyIconDelegate m_delegateSetNotifyIcon { get { return SetNotifyIcon; } }
    }
}
