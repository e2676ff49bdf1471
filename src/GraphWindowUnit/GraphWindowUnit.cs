using AlgorithmUnit;
using GraphWPF;
using System;
using PABCSystem;
using System.Runtime.InteropServices;

namespace GraphWindowUnit
{
    public class GraphWindowUnit : GraphWPF.GraphWPF.Window
    {
        [DllImport("kernel32.dll")] public static extern IntPtr GetConsoleWindow();
        [DllImport("User32.dll")] public static extern Boolean SetProcessDPIAware();

        /// <summary>
        /// Shared static state read by the settings form; the form and the drawing window share one
        /// Algorithm instance and one cell type through these fields.
        /// </summary>
        public static bool CanRun = false;
        public static Algorithm machine;
        public static int celltype = 5;
        public static bool canEdit = true;
    }
}
