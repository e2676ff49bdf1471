/*
 * Drives the settings panel without showing it: each test gets a fresh grid window setup and form,
 * calls the click, mouse and timer handlers by hand, and then checks both the form's controls and
 * the state machine kept in GraphWindowUnit's static fields. The empty count 398 checked after a
 * reset is 20×20 cells less the start and the end. Play, pause, step, stop and clear are expected
 * to lock and unlock editing in step with the buttons.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using StateMachineUnit;
using WindowsFormUnit;
using Xunit;

// The panel and the grid window share GraphWindowUnit's static fields, and one test swaps the
// console: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GridPathFinding.Tests
{
    // The panel as the start joins it: the grid window's setup, then Form_Settings, whose
    // handlers are called as a click or a timer tick would call them.
    public class SettingsPanelTests : IDisposable
    {
        readonly Form_Settings form;

        /// <summary>
        /// A single left click at 0,0, passed as event data to the radio button handlers.
        /// </summary>
        static readonly MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from its own setup and
        /// form. Shown is called by hand because the form is never displayed.
        /// </summary>
        public SettingsPanelTests()
        {
            GraphWindowUnit.GraphWindowUnit.Init();
            form = new Form_Settings();
            form.Form_Settings_Shown(form, EventArgs.Empty);
        }

        /// <summary>
        /// xUnit calls this after each test.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Read on every use, so each test sees the machine put in place by the latest setup.
        /// </summary>
        static StateMachine Machine => GraphWindowUnit.GraphWindowUnit.machine;

        /// <summary>
        /// Calls the timer handler directly; no real timer runs, so the test sets the pace.
        /// </summary>
        void Tick(int count)
        {
            for (int i = 0; i < count; i++)
                form.timer_Tick(form.timer, EventArgs.Empty);
        }

        /// <summary>
        /// Each column is cloned so the copy keeps its values even if the machine later writes into
        /// the same arrays.
        /// </summary>
        static int[][] Snapshot() => Machine.GridData.Select(column => (int[])column.Clone()).ToArray();

        static int Count(int code) => StateMachineTests.Count(Machine, code);

        [Fact]
        public void PlayRunsTheSearchToItsResult()
        {
            form.b_Play_Pause_Click(form.b_Play_Pause, EventArgs.Empty);
            Assert.False(GraphWindowUnit.GraphWindowUnit.canEdit);
            Assert.True(form.b_Stop.Enabled);
            // Ticks until the path label fills, capped at 100000 so a search that never ends fails
            // instead of hanging.
            for (int i = 0; i < 100000 && form.label_PathInfo.Text == ""; i++)
                Tick(1);

            // 154 is the same cost a new StateMachine gets in StateMachineTests: eleven diagonal
            // steps of 14.
            Assert.Equal("154", form.label_PathInfo.Text);
            Assert.Equal("317", form.label_CellsResearchedInfo.Text);
            Assert.True(GraphWindowUnit.GraphWindowUnit.canEdit);
            Assert.False(Machine.IsPlaying);
            Assert.Equal("Запустить", form.b_Play_Pause.Text);
            Assert.False(form.b_Stop.Enabled);
        }

        [Fact]
        public void PauseKeepsTheSearchWhereItIs()
        {
            form.b_Play_Pause_Click(form.b_Play_Pause, EventArgs.Empty);
            Tick(80);
            form.b_Play_Pause_Click(form.b_Play_Pause, EventArgs.Empty);
            int[][] paused = Snapshot();
            // Cells with code 2 exist after 80 ticks, so the pause lands mid-search.
            Assert.NotEqual(0, Count(2));

            Tick(200);
            // With playing off, 200 ticks leave every cell as the snapshot had it.
            Assert.Equal(paused, Machine.GridData);
            Assert.False(Machine.IsPlaying);
            Assert.Equal("Продолжить", form.b_Play_Pause.Text);
            Assert.True(form.b_Act.Enabled);
            Assert.False(GraphWindowUnit.GraphWindowUnit.canEdit);
        }

        [Fact]
        public void StepAdvancesOneStepAndLeavesItPaused()
        {
            form.b_Act_Click(form.b_Act, EventArgs.Empty);
            // Eight code 3 cells, as many as the neighbours of a cell away from the edge.
            Assert.Equal(8, Count(3));
            Assert.False(Machine.IsPlaying);
            Assert.False(GraphWindowUnit.GraphWindowUnit.canEdit);
            Assert.Equal("Продолжить", form.b_Play_Pause.Text);

            // Act leaves the machine paused, so ticks after it change nothing.
            Tick(200);
            Assert.Equal(8, Count(3));
            form.b_Act_Click(form.b_Act, EventArgs.Empty);
            Assert.Equal(1, Count(2));
        }

        [Fact]
        public void StopAndClearResetTheGridAndUnlockEditing()
        {
            form.b_Play_Pause_Click(form.b_Play_Pause, EventArgs.Empty);
            Tick(80);
            form.b_Stop_Click(form.b_Stop, EventArgs.Empty);
            Assert.False(Machine.IsPlaying);
            // Stop is expected to wipe every search mark at once; only the start and the end stay
            // non-empty.
            Assert.Equal(398, Count(0));
            Assert.True(GraphWindowUnit.GraphWindowUnit.canEdit);
            Assert.False(form.b_Stop.Enabled);

            // A step locks editing again; clearing the grid unlocks it and re-enables the choice
            // of algorithm.
            form.b_Act_Click(form.b_Act, EventArgs.Empty);
            Assert.False(GraphWindowUnit.GraphWindowUnit.canEdit);
            form.b_ClearGrid_Click(form.b_ClearGrid, EventArgs.Empty);
            Assert.Equal(398, Count(0));
            Assert.True(GraphWindowUnit.GraphWindowUnit.canEdit);
            Assert.True(form.groupBox_Algorithms.Enabled);
        }

        [Fact]
        public void AlgorithmSpeedAndCellButtonsReachTheMachine()
        {
            form.rb_algAStar_MouseClick(form.rb_algAStar, click);
            Assert.IsType<AStarUnit.AStar>(Machine._algorithm);
            form.rb_algWFS_MouseClick(form.rb_algWFS, click);
            // rb_algWFS selects breadth-first search.
            Assert.IsType<BFSUnit.BFS>(Machine._algorithm);
            form.rb_algDFS_MouseClick(form.rb_algDFS, click);
            Assert.IsType<DFSUnit.DFS>(Machine._algorithm);
            form.rb_algDijkstra_MouseClick(form.rb_algDijkstra, click);
            Assert.IsType<DijkstraUnit.Dijkstra>(Machine._algorithm);

            // The numbers run opposite: rb_speed3 sets _speed to 1 and rb_speed1 sets it to 3.
            form.rb_speed3_MouseClick(form.rb_speed3, click);
            Assert.Equal(1, Machine._speed);
            form.rb_speed1_MouseClick(form.rb_speed1, click);
            Assert.Equal(3, Machine._speed);

            form.rb_cell6_MouseClick(form.rb_cell6, click);
            Assert.Equal(6, GraphWindowUnit.GraphWindowUnit.celltype);
            form.rb_cell0_MouseClick(form.rb_cell0, click);
            Assert.Equal(0, GraphWindowUnit.GraphWindowUnit.celltype);
        }

        [Fact]
        public void PaintingThroughTheMouseWorksOnlyWithTheLeftButtonWhileEditing()
        {
            form.rb_cell1_MouseClick(form.rb_cell1, click);
            // A fractional position paints the cell at its whole part: 7.6, 8.2 paints [7][8].
            GraphWPF.GraphWPF.OnMouseDown(7.6, 8.2, 1);
            Assert.Equal(1, Machine.GridData[7][8]);
            // Button 2 does not paint.
            GraphWPF.GraphWPF.OnMouseMove(9.1, 8.0, 2);
            Assert.Equal(0, Machine.GridData[9][8]);

            form.b_Act_Click(form.b_Act, EventArgs.Empty);
            // After a step, editing is locked, so even a left-button move is ignored.
            GraphWPF.GraphWPF.OnMouseMove(9.1, 8.0, 1);
            Assert.Equal(0, Machine.GridData[9][8]);

            // As after a finished run: editing is open again, and painting wipes the marks.
            GraphWindowUnit.GraphWindowUnit.canEdit = true;
            GraphWPF.GraphWPF.OnMouseDown(9.1, 8.0, 1);
            Assert.Equal(1, Machine.GridData[9][8]);
            Assert.Equal(0, Count(3));
        }
    }
}
