/*
 * Drives the one StateMachine held in GraphWindowUnit.machine. Radio buttons write the cell type
 * into GraphWindowUnit.celltype and the algorithm and speed codes into the machine, and the
 * buttons start, pause, step, stop and clear. A timer calls MainLoop on each tick, and Finish,
 * registered as the machine's OnComplete, shows the result. Activation swaps the panel between an
 * editing state and a running state, and its canEdit flag decides whether grid clicks paint cells.
 * GraphWindowUnit.machine must exist before the form is shown.
 */
using AlgorithmUnit;
using GraphWindowUnit;
using PABCSystem;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormUnit
{
    /// <summary>
    /// Control panel for the shared StateMachine in GraphWindowUnit.machine. It needs machine set
    /// before the form is shown, since Form_Settings_Shown uses it at once.
    /// </summary>
    public class Form_Settings : System.Windows.Forms.Form
    {
        public Form_Settings()
        {
            InitFields();
            // Wires every event handler, starts the timer and checks the default buttons that
            // Form_Settings_Shown mirrors into the machine.
            InitializeComponent();
        }

        public void InitFields()
        {
        }

        /// <summary>
        /// true is the editing state: cell and algorithm choices, Clear and Step are on, Stop is
        /// off and grid painting is allowed. false is the reverse, the running state. Only true
        /// resets the play button caption, so a caller passing false sets its own caption.
        /// </summary>
        public void Activation(bool switched)
        {
            if (switched == true)
                b_Play_Pause.Text = "Запустить";

            groupBox_CellTypes.Enabled = switched;
            groupBox_Algorithms.Enabled = switched;

            b_ClearGrid.Enabled = switched;

            b_Stop.Enabled = !switched;
            b_Act.Enabled = switched;

            // Read by GraphWindowUnit.MouseHandler; while false, left clicks on the grid change
            // nothing.
            GraphWindowUnit.GraphWindowUnit.canEdit = switched;
        }

        /// <summary>
        /// Runs as machine.OnComplete and returns the panel to the editing state. label_Info gives
        /// the scale of the path length shown here: 10 per straight step, 14 per diagonal.
        /// </summary>
        public void Finish()
        {
            Activation(true);
            label_PathInfo.Text = GraphWindowUnit.GraphWindowUnit.machine.PathLength.ToString();
            label_CellsResearchedInfo.Text = GraphWindowUnit.GraphWindowUnit.machine.ClosedCells.ToString();

            groupBox_Result.Visible = true;
        }

        internal void Form_Settings_Shown(object sender, EventArgs e)
        {
            // These three values match the buttons checked in the designer (rb_cell5,
            // rb_algDijkstra, rb_speed2); change them together or the panel and the machine
            // disagree.
            GraphWindowUnit.GraphWindowUnit.celltype = 5;
            GraphWindowUnit.GraphWindowUnit.machine.ChangeAlgorithm(0);
            GraphWindowUnit.GraphWindowUnit.machine.SetSpeed(2);

            GraphWindowUnit.GraphWindowUnit.machine.OnComplete = Finish;
        }

        internal void timer_Tick(object sender, EventArgs e)
        {
            // Called on every tick with no IsPlaying check here; the timer runs from construction
            // at a 1 ms interval.
            GraphWindowUnit.GraphWindowUnit.machine.MainLoop();
        }

        internal void b_ClearGrid_Click(object sender, EventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.machine.ClearGrid();
            Activation(true);
        }

        internal void b_Play_Pause_Click(object sender, EventArgs e)
        {
            if (GraphWindowUnit.GraphWindowUnit.machine.IsPlaying == false)
            {
                GraphWindowUnit.GraphWindowUnit.machine.IsPlaying = true;
                b_Play_Pause.Text = "Приостановить";

                Activation(false);

                // Results of an earlier run are hidden and blanked when a new run starts.
                groupBox_Result.Visible = false;
                label_PathInfo.Text = "";
                label_CellsResearchedInfo.Text = "";
            }
            else
            {
                // Pausing enables only Clear and Step. The choice groups stay off and canEdit
                // stays false, so the grid stays locked until Clear, Stop or Finish calls
                // Activation(true).
                GraphWindowUnit.GraphWindowUnit.machine.IsPlaying = false;
                b_Play_Pause.Text = "Продолжить";

                b_ClearGrid.Enabled = true;
                b_Act.Enabled = true;
            }
        }

        internal void b_Stop_Click(object sender, EventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.machine.IsPlaying = false;
            // Stop calls ClearGrid on the whole grid, whereas a grid click only calls
            // ClearAlgorithmLayout before painting.
            GraphWindowUnit.GraphWindowUnit.machine.ClearGrid();
            Activation(true);
        }

        internal void b_Act_Click(object sender, EventArgs e)
        {
            // A step uses the running state, then re-enables Clear and Step so steps can be
            // repeated, and labels Play as continue.
            Activation(false);
            b_Play_Pause.Text = "Продолжить";

            b_ClearGrid.Enabled = true;
            b_Act.Enabled = true;

            GraphWindowUnit.GraphWindowUnit.machine.Act();
        }

        internal void b_Exit_Click(object sender, EventArgs e)
        {
            // Closes the GraphWPF drawing window, not this form.
            GraphWPF.GraphWPF.Window.Close();
        }

        internal void rb_cell0_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Cell codes index GraphWindowUnit.cellColors: 0 clear, 1 wall, 5 start, 6 end. The
            // next left click on the grid paints with this code.
            GraphWindowUnit.GraphWindowUnit.celltype = 0;
        }

        internal void rb_cell1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.celltype = 1;
        }

        internal void rb_cell5_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.celltype = 5;
        }

        internal void rb_cell6_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.celltype = 6;
        }

        internal void rb_speed1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Speed codes 1 to 3 go straight to SetSpeed.
            GraphWindowUnit.GraphWindowUnit.machine.SetSpeed(1);
        }

        internal void rb_speed2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.machine.SetSpeed(2);
        }

        internal void rb_speed3_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.machine.SetSpeed(3);
        }

        internal void rb_algDijkstra_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Algorithm codes follow the button order: 0 Dijkstra, 1 A-star, 2 breadth-first, 3
            // depth-first.
            GraphWindowUnit.GraphWindowUnit.machine.ChangeAlgorithm(0);
        }

        internal void rb_algAStar_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.machine.ChangeAlgorithm(1);
        }

        internal void rb_algWFS_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.machine.ChangeAlgorithm(2);
        }

        internal void rb_algDFS_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GraphWindowUnit.GraphWindowUnit.machine.ChangeAlgorithm(3);
        }

        internal System.Windows.Forms.RadioButton rb_algAStar;
        internal System.Windows.Forms.RadioButton rb_algWFS;
        internal System.Windows.Forms.RadioButton rb_algDFS;
        internal System.Windows.Forms.RadioButton rb_cell5;
        internal System.Windows.Forms.RadioButton rb_cell6;
        internal System.Windows.Forms.RadioButton rb_cell1;
        internal System.Windows.Forms.GroupBox groupBox_Algorithms;
        internal System.Windows.Forms.GroupBox groupBox_CellTypes;
        internal System.Windows.Forms.Button b_Play_Pause;
        internal System.Windows.Forms.Button b_Stop;
        internal System.Windows.Forms.Button b_Act;
        internal System.Windows.Forms.Button b_ClearGrid;
        internal System.Windows.Forms.Button b_Exit;
        internal System.Windows.Forms.RadioButton rb_speed1;
        internal System.Windows.Forms.RadioButton rb_speed2;
        internal System.Windows.Forms.RadioButton rb_speed3;
        internal System.Windows.Forms.GroupBox groupBox_animSpeed;
        internal System.Windows.Forms.Label label_Path;
        internal System.Windows.Forms.Label label_CellsResearched;
        internal System.Windows.Forms.Label label_PathInfo;
        internal System.Windows.Forms.Label label_CellsResearchedInfo;
        internal System.Windows.Forms.Timer timer;
        internal System.ComponentModel.IContainer components;
        internal System.Windows.Forms.RadioButton rb_cell0;
        internal System.Windows.Forms.GroupBox groupBox_Result;
        internal System.Windows.Forms.Label label_Info;
        internal System.Windows.Forms.RadioButton rb_algDijkstra;

        internal void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rb_algDijkstra = new System.Windows.Forms.RadioButton();
            this.rb_algAStar = new System.Windows.Forms.RadioButton();
            this.rb_algWFS = new System.Windows.Forms.RadioButton();
            this.rb_algDFS = new System.Windows.Forms.RadioButton();
            this.rb_cell5 = new System.Windows.Forms.RadioButton();
            this.rb_cell6 = new System.Windows.Forms.RadioButton();
            this.rb_cell1 = new System.Windows.Forms.RadioButton();
            this.groupBox_Algorithms = new System.Windows.Forms.GroupBox();
            this.groupBox_CellTypes = new System.Windows.Forms.GroupBox();
            this.rb_cell0 = new System.Windows.Forms.RadioButton();
            this.b_Play_Pause = new System.Windows.Forms.Button();
            this.b_Stop = new System.Windows.Forms.Button();
            this.b_Act = new System.Windows.Forms.Button();
            this.b_ClearGrid = new System.Windows.Forms.Button();
            this.b_Exit = new System.Windows.Forms.Button();
            this.rb_speed1 = new System.Windows.Forms.RadioButton();
            this.rb_speed2 = new System.Windows.Forms.RadioButton();
            this.rb_speed3 = new System.Windows.Forms.RadioButton();
            this.groupBox_animSpeed = new System.Windows.Forms.GroupBox();
            this.label_Path = new System.Windows.Forms.Label();
            this.label_CellsResearched = new System.Windows.Forms.Label();
            this.label_PathInfo = new System.Windows.Forms.Label();
            this.label_CellsResearchedInfo = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Result = new System.Windows.Forms.GroupBox();
            this.label_Info = new System.Windows.Forms.Label();
            this.groupBox_Algorithms.SuspendLayout();
            this.groupBox_CellTypes.SuspendLayout();
            this.groupBox_animSpeed.SuspendLayout();
            this.groupBox_Result.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_algDijkstra
            // 
            this.rb_algDijkstra.Checked = true;
            this.rb_algDijkstra.Location = new System.Drawing.Point(21, 25);
            this.rb_algDijkstra.Name = "rb_algDijkstra";
            this.rb_algDijkstra.Size = new System.Drawing.Size(182, 24);
            this.rb_algDijkstra.TabIndex = 0;
            this.rb_algDijkstra.TabStop = true;
            this.rb_algDijkstra.Text = "Дейкстры";
            this.rb_algDijkstra.UseVisualStyleBackColor = true;
            this.rb_algDijkstra.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_algDijkstra_MouseClick);
            // 
            // rb_algAStar
            // 
            this.rb_algAStar.Location = new System.Drawing.Point(21, 55);
            this.rb_algAStar.Name = "rb_algAStar";
            this.rb_algAStar.Size = new System.Drawing.Size(182, 24);
            this.rb_algAStar.TabIndex = 0;
            this.rb_algAStar.Text = "А-звезда";
            this.rb_algAStar.UseVisualStyleBackColor = true;
            this.rb_algAStar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_algAStar_MouseClick);
            // 
            // rb_algWFS
            // 
            this.rb_algWFS.Location = new System.Drawing.Point(21, 85);
            this.rb_algWFS.Name = "rb_algWFS";
            this.rb_algWFS.Size = new System.Drawing.Size(182, 24);
            this.rb_algWFS.TabIndex = 0;
            this.rb_algWFS.Text = "Поиск в ширину";
            this.rb_algWFS.UseVisualStyleBackColor = true;
            this.rb_algWFS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_algWFS_MouseClick);
            // 
            // rb_algDFS
            // 
            this.rb_algDFS.Location = new System.Drawing.Point(21, 115);
            this.rb_algDFS.Name = "rb_algDFS";
            this.rb_algDFS.Size = new System.Drawing.Size(182, 24);
            this.rb_algDFS.TabIndex = 0;
            this.rb_algDFS.Text = "Поиск в глубину";
            this.rb_algDFS.UseVisualStyleBackColor = true;
            this.rb_algDFS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_algDFS_MouseClick);
            // 
            // rb_cell5
            // 
            this.rb_cell5.Checked = true;
            this.rb_cell5.Location = new System.Drawing.Point(21, 28);
            this.rb_cell5.Name = "rb_cell5";
            this.rb_cell5.Size = new System.Drawing.Size(142, 24);
            this.rb_cell5.TabIndex = 0;
            this.rb_cell5.TabStop = true;
            this.rb_cell5.Text = "Точка начала";
            this.rb_cell5.UseVisualStyleBackColor = true;
            this.rb_cell5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_cell5_MouseClick);
            // 
            // rb_cell6
            // 
            this.rb_cell6.Location = new System.Drawing.Point(21, 58);
            this.rb_cell6.Name = "rb_cell6";
            this.rb_cell6.Size = new System.Drawing.Size(142, 24);
            this.rb_cell6.TabIndex = 0;
            this.rb_cell6.Text = "Точка конца";
            this.rb_cell6.UseVisualStyleBackColor = true;
            this.rb_cell6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_cell6_MouseClick);
            // 
            // rb_cell1
            // 
            this.rb_cell1.Location = new System.Drawing.Point(21, 88);
            this.rb_cell1.Name = "rb_cell1";
            this.rb_cell1.Size = new System.Drawing.Size(142, 24);
            this.rb_cell1.TabIndex = 0;
            this.rb_cell1.Text = "Преграда";
            this.rb_cell1.UseVisualStyleBackColor = true;
            this.rb_cell1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_cell1_MouseClick);
            // 
            // groupBox_Algorithms
            // 
            this.groupBox_Algorithms.Controls.Add(this.rb_algAStar);
            this.groupBox_Algorithms.Controls.Add(this.rb_algDijkstra);
            this.groupBox_Algorithms.Controls.Add(this.rb_algWFS);
            this.groupBox_Algorithms.Controls.Add(this.rb_algDFS);
            this.groupBox_Algorithms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox_Algorithms.Location = new System.Drawing.Point(37, 367);
            this.groupBox_Algorithms.Name = "groupBox_Algorithms";
            this.groupBox_Algorithms.Size = new System.Drawing.Size(209, 153);
            this.groupBox_Algorithms.TabIndex = 2;
            this.groupBox_Algorithms.TabStop = false;
            this.groupBox_Algorithms.Text = "Алгоритмы";
            // 
            // groupBox_CellTypes
            // 
            this.groupBox_CellTypes.Controls.Add(this.rb_cell6);
            this.groupBox_CellTypes.Controls.Add(this.rb_cell5);
            this.groupBox_CellTypes.Controls.Add(this.rb_cell0);
            this.groupBox_CellTypes.Controls.Add(this.rb_cell1);
            this.groupBox_CellTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox_CellTypes.Location = new System.Drawing.Point(37, 12);
            this.groupBox_CellTypes.Name = "groupBox_CellTypes";
            this.groupBox_CellTypes.Size = new System.Drawing.Size(209, 160);
            this.groupBox_CellTypes.TabIndex = 1;
            this.groupBox_CellTypes.TabStop = false;
            this.groupBox_CellTypes.Text = "Ячейки";
            // 
            // rb_cell0
            // 
            this.rb_cell0.Location = new System.Drawing.Point(21, 118);
            this.rb_cell0.Name = "rb_cell0";
            this.rb_cell0.Size = new System.Drawing.Size(142, 24);
            this.rb_cell0.TabIndex = 0;
            this.rb_cell0.Text = "Ластик";
            this.rb_cell0.UseVisualStyleBackColor = true;
            this.rb_cell0.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_cell0_MouseClick);
            // 
            // b_Play_Pause
            // 
            this.b_Play_Pause.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.b_Play_Pause.Location = new System.Drawing.Point(37, 246);
            this.b_Play_Pause.Name = "b_Play_Pause";
            this.b_Play_Pause.Size = new System.Drawing.Size(209, 33);
            this.b_Play_Pause.TabIndex = 4;
            this.b_Play_Pause.Text = "Запустить";
            this.b_Play_Pause.UseVisualStyleBackColor = true;
            this.b_Play_Pause.Click += new System.EventHandler(this.b_Play_Pause_Click);
            // 
            // b_Stop
            // 
            this.b_Stop.Enabled = false;
            this.b_Stop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.b_Stop.Location = new System.Drawing.Point(37, 285);
            this.b_Stop.Name = "b_Stop";
            this.b_Stop.Size = new System.Drawing.Size(209, 33);
            this.b_Stop.TabIndex = 4;
            this.b_Stop.Text = "Прекратить";
            this.b_Stop.UseVisualStyleBackColor = true;
            this.b_Stop.Click += new System.EventHandler(this.b_Stop_Click);
            // 
            // b_Act
            // 
            this.b_Act.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.b_Act.Location = new System.Drawing.Point(37, 324);
            this.b_Act.Name = "b_Act";
            this.b_Act.Size = new System.Drawing.Size(209, 37);
            this.b_Act.TabIndex = 4;
            this.b_Act.Text = "Выполнить шаг";
            this.b_Act.UseVisualStyleBackColor = true;
            this.b_Act.Click += new System.EventHandler(this.b_Act_Click);
            // 
            // b_ClearGrid
            // 
            this.b_ClearGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.b_ClearGrid.Location = new System.Drawing.Point(37, 187);
            this.b_ClearGrid.Name = "b_ClearGrid";
            this.b_ClearGrid.Size = new System.Drawing.Size(209, 37);
            this.b_ClearGrid.TabIndex = 4;
            this.b_ClearGrid.Text = "Очистить поле";
            this.b_ClearGrid.UseVisualStyleBackColor = true;
            this.b_ClearGrid.Click += new System.EventHandler(this.b_ClearGrid_Click);
            // 
            // b_Exit
            // 
            this.b_Exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.b_Exit.Location = new System.Drawing.Point(37, 764);
            this.b_Exit.Name = "b_Exit";
            this.b_Exit.Size = new System.Drawing.Size(209, 37);
            this.b_Exit.TabIndex = 4;
            this.b_Exit.Text = "Выйти";
            this.b_Exit.UseVisualStyleBackColor = true;
            this.b_Exit.Click += new System.EventHandler(this.b_Exit_Click);
            // 
            // rb_speed1
            // 
            this.rb_speed1.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rb_speed1.Location = new System.Drawing.Point(26, 21);
            this.rb_speed1.Name = "rb_speed1";
            this.rb_speed1.Size = new System.Drawing.Size(35, 46);
            this.rb_speed1.TabIndex = 5;
            this.rb_speed1.Text = "1";
            this.rb_speed1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb_speed1.UseVisualStyleBackColor = true;
            this.rb_speed1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_speed1_MouseClick);
            // 
            // rb_speed2
            // 
            this.rb_speed2.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rb_speed2.Checked = true;
            this.rb_speed2.Location = new System.Drawing.Point(88, 21);
            this.rb_speed2.Name = "rb_speed2";
            this.rb_speed2.Size = new System.Drawing.Size(35, 46);
            this.rb_speed2.TabIndex = 5;
            this.rb_speed2.TabStop = true;
            this.rb_speed2.Text = "2";
            this.rb_speed2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb_speed2.UseVisualStyleBackColor = true;
            this.rb_speed2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_speed2_MouseClick);
            // 
            // rb_speed3
            // 
            this.rb_speed3.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rb_speed3.Location = new System.Drawing.Point(147, 21);
            this.rb_speed3.Name = "rb_speed3";
            this.rb_speed3.Size = new System.Drawing.Size(35, 46);
            this.rb_speed3.TabIndex = 5;
            this.rb_speed3.Text = "3";
            this.rb_speed3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb_speed3.UseVisualStyleBackColor = true;
            this.rb_speed3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_speed3_MouseClick);
            // 
            // groupBox_animSpeed
            // 
            this.groupBox_animSpeed.Controls.Add(this.rb_speed1);
            this.groupBox_animSpeed.Controls.Add(this.rb_speed2);
            this.groupBox_animSpeed.Controls.Add(this.rb_speed3);
            this.groupBox_animSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox_animSpeed.Location = new System.Drawing.Point(37, 526);
            this.groupBox_animSpeed.Name = "groupBox_animSpeed";
            this.groupBox_animSpeed.Size = new System.Drawing.Size(209, 73);
            this.groupBox_animSpeed.TabIndex = 6;
            this.groupBox_animSpeed.TabStop = false;
            this.groupBox_animSpeed.Text = "Скорость анимации";
            // 
            // label_Path
            // 
            this.label_Path.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label_Path.Location = new System.Drawing.Point(6, 66);
            this.label_Path.Name = "label_Path";
            this.label_Path.Size = new System.Drawing.Size(117, 23);
            this.label_Path.TabIndex = 7;
            this.label_Path.Text = "Длина пути:";
            this.label_Path.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_CellsResearched
            // 
            this.label_CellsResearched.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label_CellsResearched.Location = new System.Drawing.Point(6, 89);
            this.label_CellsResearched.Name = "label_CellsResearched";
            this.label_CellsResearched.Size = new System.Drawing.Size(117, 41);
            this.label_CellsResearched.TabIndex = 7;
            this.label_CellsResearched.Text = "Исследовано\r\nклеток:";
            this.label_CellsResearched.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_PathInfo
            // 
            this.label_PathInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label_PathInfo.Location = new System.Drawing.Point(121, 66);
            this.label_PathInfo.Name = "label_PathInfo";
            this.label_PathInfo.Size = new System.Drawing.Size(82, 23);
            this.label_PathInfo.TabIndex = 7;
            // 
            // label_CellsResearchedInfo
            // 
            this.label_CellsResearchedInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label_CellsResearchedInfo.Location = new System.Drawing.Point(121, 98);
            this.label_CellsResearchedInfo.Name = "label_CellsResearchedInfo";
            this.label_CellsResearchedInfo.Size = new System.Drawing.Size(82, 23);
            this.label_CellsResearchedInfo.TabIndex = 7;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // groupBox_Result
            // 
            this.groupBox_Result.Controls.Add(this.label_Info);
            this.groupBox_Result.Controls.Add(this.label_Path);
            this.groupBox_Result.Controls.Add(this.label_CellsResearchedInfo);
            this.groupBox_Result.Controls.Add(this.label_CellsResearched);
            this.groupBox_Result.Controls.Add(this.label_PathInfo);
            this.groupBox_Result.Location = new System.Drawing.Point(37, 605);
            this.groupBox_Result.Name = "groupBox_Result";
            this.groupBox_Result.Size = new System.Drawing.Size(209, 136);
            this.groupBox_Result.TabIndex = 8;
            this.groupBox_Result.TabStop = false;
            this.groupBox_Result.Visible = false;
            // 
            // label_Info
            // 
            this.label_Info.Location = new System.Drawing.Point(6, 20);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(197, 38);
            this.label_Info.TabIndex = 8;
            this.label_Info.Text = "Длина шага напрямую 10, по диагонали 14";
            // 
            // Form_Settings
            // 
            this.ClientSize = new System.Drawing.Size(282, 813);
            this.Controls.Add(this.groupBox_Result);
            this.Controls.Add(this.b_ClearGrid);
            this.Controls.Add(this.b_Exit);
            this.Controls.Add(this.b_Act);
            this.Controls.Add(this.b_Stop);
            this.Controls.Add(this.b_Play_Pause);
            this.Controls.Add(this.groupBox_CellTypes);
            this.Controls.Add(this.groupBox_Algorithms);
            this.Controls.Add(this.groupBox_animSpeed);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(150, 100);
            this.Name = "Form_Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Параметры";
            this.Shown += new System.EventHandler(this.Form_Settings_Shown);
            this.groupBox_Algorithms.ResumeLayout(false);
            this.groupBox_CellTypes.ResumeLayout(false);
            this.groupBox_animSpeed.ResumeLayout(false);
            this.groupBox_Result.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
