// Stand-in for GraphWPF, the outside WPF graphics library the grid window is built on. It can't
// be had or run here, so this holds only what the program calls and renders nothing: Rectangle
// draws nothing, and OnMouseDown and OnMouseMove are never raised, as no pointer reaches it.
namespace GraphWPF
{
    public class GraphWPF
    {
        /// <summary>
        /// Raised by the real window with x and y in grid cells and the button, 1 for left.
        /// </summary>
        public static System.Action<double, double, int> OnMouseDown;

        public static System.Action<double, double, int> OnMouseMove;

        public static void Rectangle(double x, double y, double w, double h, System.Drawing.Color color)
        {
        }

        public class Window
        {
            /// <summary>
            /// Closing the graphics window ends the program, so this ends the WinForms loop.
            /// </summary>
            public static void Close()
            {
                System.Windows.Forms.Application.Exit();
            }
        }
    }
}
