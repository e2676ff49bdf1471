namespace GridPathFinding
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The start: the grid window's setup, then the settings form until it is closed or Exit is
    /// pressed.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            GraphWindowUnit.GraphWindowUnit.Init();
            Application.Run(new WindowsFormUnit.Form_Settings());
        }
    }
}
