using System;

namespace Valrovio.Framework.Installation
{
    /// <summary>
    /// Event args for when the update progress changes.
    /// </summary>
    public class UpdateProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The step in the progress.
        /// </summary>
        public UpdateProgress UpdateProgress { get; set; }

        /// <summary>
        /// Text describing the step in the progress.
        /// </summary>
        public string UpdateProgressDescription { get; set; }
    }
}
