/*
 * Carries the launched installer's process to InstallerStarted handlers, which can watch or wait
 * on it.
 */
using System;
using System.Diagnostics;

namespace Valrovio.Framework.Installation
{
    public class InstallerStartedEventArgs : EventArgs
    {
        /// <summary>
        /// The installer system process.
        /// </summary>
        public Process Process { get; set; }
    }
}
