/*
 * Runs StateMachine on its own: setups paint walls and move the start and the end, RunToEnd calls
 * Act until OnComplete fires, and the asserts check path cost, closed cells and cell codes. The
 * expected totals add 10 per straight and 14 per diagonal step: 11 diagonals make 154, and the
 * walled route makes 6×14 + 10×10 = 184. Codes 1, 5 and 6 mark a wall, the start and the end, and
 * 0 an empty cell; ChangeAlgorithm takes 0 for Dijkstra, 1 for A*, 2 for breadth-first, 3 for
 * depth-first and 4 for JPS.
 */
using StateMachineUnit;
using Xunit;

namespace GridPathFinding.Tests
{
    public class StateMachineTests
    {
        // A 20x20 machine, start (4,4) and end (15,15), with a wall along x = 10 from y = 0 to
        // 14, so the way round passes (10,15): 6 diagonal and 5 straight steps, then 5 straight.
        static StateMachine WalledMachine(int algorithm)
        {
            // A new machine has its start at (4,4) and its end at (15,15).
            StateMachine machine = new StateMachine(20);
            machine.ChangeAlgorithm(algorithm);
            for (int y = 0; y <= 14; y++)
                machine.SetCellType(1, 10, y);
            return machine;
        }

        // Steps the machine as the panel's Act does until OnComplete fires; returns the steps.
        static int RunToEnd(StateMachine machine)
        {
            bool done = false;
            int steps = 0;
            // Completion shows only through the callback, so the flag is set inside it.
            machine.OnComplete = () => done = true;
            // 5000 steps bound the loop, so a search that never completes fails the assert instead
            // of hanging.
            while (!done && steps < 5000)
            {
                machine.Act();
                steps++;
            }
            Assert.True(done, "the search never completed");
            return steps;
        }

        internal static int Count(StateMachine machine, int code)
        {
            int count = 0;
            // Walks every cell of every column, so the count covers the whole grid.
            foreach (int[] column in machine.GridData)
                foreach (int cell in column)
                    if (cell == code)
                        count++;
            return count;
        }

        [Theory]
        [InlineData(0, 235)] // Dijkstra: shortest path
        [InlineData(1, 63)]  // A*: the same path, far fewer cells
        [InlineData(2, 239)] // breadth-first
        [InlineData(4, 16)]  // JPS: only jump points are closed
        public void SearchesGoRoundTheWall(int algorithm, int closedCells)
        {
            StateMachine machine = WalledMachine(algorithm);
            RunToEnd(machine);
            Assert.Equal(184, machine.PathLength);
            Assert.Equal(closedCells, machine.ClosedCells);
            Assert.False(machine.IsPlaying);
            // The wall cell still holds code 1, so the search marks never overwrite walls.
            Assert.Equal(1, machine.GridData[10][5]);
        }

        [Fact]
        public void BreadthFirstSearchKeepsTheCheaperRouteThatTakesMoreSteps()
        {
            // From (4,4) to (10,1) past walls at (9,1) and (9,2): the fewest steps cost 80, the
            // cheapest route 78 takes one step more.
            StateMachine machine = new StateMachine(20);
            machine.ChangeAlgorithm(2);
            machine.SetCellType(6, 10, 1);
            machine.SetCellType(1, 9, 1);
            machine.SetCellType(1, 9, 2);
            RunToEnd(machine);
            // 78 rather than 80: the breadth-first search is expected to keep the cheaper route,
            // not the first one that reaches the end.
            Assert.Equal(78, machine.PathLength);
        }

        [Fact]
        public void DepthFirstSearchReachesTheEndAlongALongerPath()
        {
            StateMachine machine = WalledMachine(3);
            Assert.IsType<DFSUnit.DFS>(machine._algorithm);
            RunToEnd(machine);
            // 184 is the shortest cost, so depth-first can only match or exceed it.
            Assert.True(machine.PathLength >= 184);
            Assert.True(machine.ClosedCells > 0);
            // The shortest route has 16 steps and so 15 cells between its ends; at least that many
            // cells are expected to hold code 4.
            Assert.True(Count(machine, 4) >= 15);
        }

        [Fact]
        public void SetCellTypeKeepsStartAndEndAndIgnoresPaintingWhilePlaying()
        {
            StateMachine machine = new StateMachine(20);
            // Painting over the start or the end is ignored.
            machine.SetCellType(1, 4, 4);
            machine.SetCellType(0, 15, 15);
            Assert.Equal(5, machine.GridData[4][4]);
            Assert.Equal(6, machine.GridData[15][15]);

            // Painting 5 or 6 elsewhere moves the start or the end, and the old cell becomes
            // empty.
            machine.SetCellType(5, 2, 3);
            machine.SetCellType(6, 17, 18);
            Assert.Equal(0, machine.GridData[4][4]);
            Assert.Equal(0, machine.GridData[15][15]);
            Assert.Equal(5, machine.GridData[2][3]);
            Assert.Equal(6, machine.GridData[17][18]);

            machine.SetCellType(1, 7, 7);
            Assert.Equal(1, machine.GridData[7][7]);
            machine.SetCellType(0, 7, 7);
            Assert.Equal(0, machine.GridData[7][7]);

            // x = 20 is one past the last column of a 20-wide grid; the call is expected to return
            // without throwing.
            machine.SetCellType(1, 20, 0);
            // While playing, painting is ignored, so the cell cleared above stays 0.
            machine.IsPlaying = true;
            machine.SetCellType(1, 7, 7);
            Assert.Equal(0, machine.GridData[7][7]);
        }

        /// <summary>
        /// Speeds outside the range are clamped: 0 reports 3 and 9 reports 1. In each row the ticks
        /// per step are the divisor cubed: 27, 8 and 1.
        /// </summary>
        [Theory]
        [InlineData(0, 3, 27)]
        [InlineData(2, 2, 8)]
        [InlineData(9, 1, 1)]
        public void SetSpeedClampsAndSetsTheTicksPerStep(int speed, int divisor, int ticks)
        {
            StateMachine machine = new StateMachine(20);
            int reported = 0;
            int changes = 0;
            machine.OnSpeedChange = value => reported = value;
            machine.OnGridChange = () => changes++;
            machine.SetSpeed(speed);
            Assert.Equal(divisor, reported);

            // While not playing, MainLoop leaves the grid alone however often it runs.
            for (int i = 0; i < 30; i++)
                machine.MainLoop();
            Assert.Equal(0, changes);

            machine.IsPlaying = true;
            // One tick short of the count changes nothing; the next tick makes the step.
            for (int i = 1; i < ticks; i++)
                machine.MainLoop();
            Assert.Equal(0, changes);
            machine.MainLoop();
            Assert.NotEqual(0, changes);
        }

        [Fact]
        public void ClearGridKeepsTheMovedStartAndEnd()
        {
            StateMachine machine = new StateMachine(20);
            machine.SetCellType(5, 2, 3);
            machine.SetCellType(6, 17, 18);
            machine.SetCellType(1, 7, 7);
            for (int i = 0; i < 5; i++)
                machine.Act();
            Assert.NotEqual(0, Count(machine, 2));

            // ClearGrid removes both the wall at (7,7) and the search marks, keeping only the
            // moved start and end.
            machine.ClearGrid();
            Assert.Equal(5, machine.GridData[2][3]);
            Assert.Equal(6, machine.GridData[17][18]);
            Assert.Equal(398, Count(machine, 0));

            RunToEnd(machine);
            // From (2,3) to (17,18) takes 15 diagonals: 15 × 14 = 210.
            Assert.Equal(210, machine.PathLength);
        }

        [Fact]
        public void ChangeSizeRebuildsTheGridAndTheSearch()
        {
            StateMachine machine = new StateMachine(20);
            machine.ChangeSize(30);
            Assert.Equal(30, machine.GridData.Length);
            RunToEnd(machine);
            // Still 154 on the larger grid, so the start and the end keep their cells.
            Assert.Equal(154, machine.PathLength);

            // A size of 10 is raised to 16, and 500 below is lowered to 100.
            machine.ChangeSize(10);
            Assert.Equal(16, machine.GridData.Length);
            RunToEnd(machine);
            Assert.Equal(154, machine.PathLength);

            machine.ChangeSize(500);
            Assert.Equal(100, machine.GridData.Length);

            // While playing the size stays, and the search goes on over the same grid.
            machine.ChangeSize(20);
            machine.IsPlaying = true;
            machine.ChangeSize(30);
            Assert.Equal(20, machine.GridData.Length);
            RunToEnd(machine);
            Assert.Equal(154, machine.PathLength);
        }
    }
}
