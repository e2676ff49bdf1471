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
        /// StateMachine instance and one cell type through these fields.
        /// </summary>
        public static bool CanRun = false;
        public static StateMachineUnit.StateMachine machine;
        public static int celltype = 5;
        public static bool canEdit = true;

        /// <summary>
        /// Colours of StateMachine's cell codes: clear, wall, closed, open, path, start, end.
        /// </summary>
        public static System.Drawing.Color[] cellColors =
        {
            System.Drawing.Color.White, System.Drawing.Color.DimGray, System.Drawing.Color.LightSkyBlue,
            System.Drawing.Color.LightGreen, System.Drawing.Color.Gold, System.Drawing.Color.ForestGreen,
            System.Drawing.Color.Crimson
        };

        /// <summary>
        /// Creates the shared machine, hooks the drawing and the mouse to it and draws once. The
        /// start calls it before the settings form is shown.
        /// </summary>
        public static void Init()
        {
            machine = new StateMachineUnit.StateMachine(20);
            machine.OnGridChange = DrawGrid;
            GraphWPF.GraphWPF.OnMouseDown = MouseHandler;
            GraphWPF.GraphWPF.OnMouseMove = MouseHandler;
            DrawGrid();
        }

        /// <summary>
        /// One square a cell, in grid units, in the colour of its code.
        /// </summary>
        public static void DrawGrid()
        {
            int[][] grid = machine.GridData;
            for (int x = 0; x <= grid.Length - 1; x++)
            {
                for (int y = 0; y <= grid[x].Length - 1; y++)
                {
                    GraphWPF.GraphWPF.Rectangle(x, y, 1, 1, cellColors[grid[x][y]]);
                }
            }
        }

        /// <summary>
        /// x and y are in grid cells. The left button paints the chosen cell type, but only while
        /// the settings form allows editing; the previous run's marks are wiped first.
        /// </summary>
        public static void MouseHandler(double x, double y, int mousebutton)
        {
            if (mousebutton == 1 && canEdit)
            {
                machine.ClearAlgorithmLayout();
                machine.SetCellType(celltype, (int)x, (int)y);
            }
        }
    }
}
