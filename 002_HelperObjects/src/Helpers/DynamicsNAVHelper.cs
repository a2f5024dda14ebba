using System;

namespace TALNENIX.Management
{
    /// <summary>
    /// Dynamics NAV windows and databases
    /// </summary>
    public static partial class DynamicsNAVHelper
    {
        public static bool IsEditorWindow(IntPtr hWnd)
        {
            return TALNENIXFunctions.isEditorWindow(hWnd);
        }
    }
}
