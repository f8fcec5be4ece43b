/*
 * Holds one static, initially empty map from an int key to named boolean flags.
 */
using System.Collections.Generic;

namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Static, so every frmMain instance reads and writes this same table.
        /// </summary>
        private static Dictionary<int, Dictionary<string, bool>> dictBuiltinGroupPrivileges = new Dictionary<int, Dictionary<string, bool>>();
    }
}
