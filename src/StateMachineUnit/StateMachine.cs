/*
 * Owns the editable grid of cell codes and drives one pathfinding algorithm over it. Edits such as
 * walls, start, end, resizing or clearing are refused while playing. Any change to start, end or
 * size rebuilds the algorithm, because each algorithm is given them at construction. While
 * playing, MainLoop counts ticks and calls Act once every speed-cubed ticks. The algorithm's step
 * callback copies its layout into the grid, and its finish callback records counts and path
 * length, builds a fresh algorithm and stops playback.
 */
namespace StateMachineUnit
{
    using PABCSystem;
    using System;
    
    public class StateMachine
    {
        /// <summary>
        /// Cell codes stored in _grid. Codes 2, 3 and 4 match the values GetGridLayout returns, so
        /// a layout can be copied in unchanged.
        /// </summary>
        private const int CellClear = 0;
        
        private const int CellWall = 1;
        
        private const int CellClosed = 2;
        
        private const int CellOpen = 3;
        
        private const int CellPath = 4;
        
        private const int CellStart = 5;
        
        private const int CellEnd = 6;
        
        /// <summary>
        /// Ticks counted since the last step; reset to 0 whenever a step runs.
        /// </summary>
        internal int _tick;
        
        /// <summary>
        /// Base of the tick interval, 1 to 3 after SetSpeed; MainLoop steps once every _speed cubed
        /// ticks.
        /// </summary>
        internal int _speed;
        
        internal int _gridSize;
        
        /// <summary>
        /// Grid indexed [x][y], _gridSize on each side, holding the Cell codes above.
        /// </summary>
        internal int[][] _grid;
        
        internal bool _isPlaying;
        
        internal AlgorithmUnit.Action _onGridChange;
        
        internal AlgorithmUnit.Action _onComplete;
        
        internal AlgorithmUnit.Action _onStart;
        
        internal AlgorithmUnit.ActionInt _onSpeedChange;
        
        internal AlgorithmUnit.Point _start;
        
        internal AlgorithmUnit.Point _end;
        
        /// <summary>
        /// Selector passed to ChangeAlgorithm, kept so that rebuilds reuse the same kind of search.
        /// </summary>
        internal int _algorithmNumber;
        
        internal AlgorithmUnit.Algorithm _algorithm;
        
        internal int _openCells;
        
        internal int _closedCells;
        
        internal int _pathLength;
        
        public void InitFields()
        {
            _start.InitPoint();
            _end.InitPoint();
        }
        
        /// <summary>
        /// Replaces the grid with an all-clear one and resets start to (4, 4) and end to (15, 15),
        /// so _gridSize must be at least 16; ChangeSize clamps to that.
        /// </summary>
        internal void CreateGrid()
        {
            if (IsPlaying)
            {
                return;
            }
            _grid = new int[_gridSize][];
            for (int row = 0; row <= _gridSize - 1; row++)
            {
                _grid[row] = new int[_gridSize];
            }
            _start.x = 4;
            _start.y = 4;
            _grid[4][4] = CellStart;
            _end.x = 15;
            _end.y = 15;
            _grid[15][15] = CellEnd;
            if (_onGridChange != null)
            {
                _onGridChange();
            }
        }
        
        internal void OnAlgorithmStep()
        {
            // Walls, start and end are never overwritten. Every other cell takes the layout value,
            // so a cell the algorithm no longer marks returns to 0.
            int[][] layout = _algorithm.GetGridLayout();
            for (int x = 0; x <= _gridSize - 1; x++)
            {
                for (int y = 0; y <= _gridSize - 1; y++)
                {
                    if (_grid[x][y] != CellWall
                        && _grid[x][y] != CellStart
                        && _grid[x][y] != CellEnd)
                    {
                        _grid[x][y] = layout[x][y];
                    }
                }
            }
            if (_onGridChange != null)
            {
                _onGridChange();
            }
        }
        
        internal void OnAlgorithmFinish()
        {
            // Counts come from _grid as the step callback last left it. The end cell and path
            // cells both count as closed.
            _openCells = 0;
            _closedCells = 0;
            // Read before ChangeAlgorithm below replaces _algorithm with a fresh instance that has
            // no path.
            _pathLength = _algorithm.GetPathLength();
            for (int x = 0; x <= _gridSize - 1; x++)
            {
                for (int y = 0; y <= _gridSize - 1; y++)
                {
                    if (_grid[x][y] == CellClosed
                        || _grid[x][y] == CellPath
                        || _grid[x][y] == CellEnd)
                    {
                        _closedCells = _closedCells + 1;
                    }
                    if (_grid[x][y] == CellOpen)
                    {
                        _openCells = _openCells + 1;
                    }
                }
            }
            // A new algorithm lets the next play start over, while the coloured grid stays until
            // ClearAlgorithmLayout repaints it.
            ChangeAlgorithm(_algorithmNumber);
            _isPlaying = false;
            if (_onComplete != null)
            {
                _onComplete();
            }
        }
        
        public StateMachine(int gridSize)
        {
            InitFields();
            _tick = 0;
            // Set directly rather than through SetSpeed, so playback starts with an 8-tick
            // interval (2 cubed) and no speed-change callback fires.
            _speed = 2;
            _gridSize = gridSize;
            CreateGrid();
            // Starts with selector 1, the AStar search.
            ChangeAlgorithm(1);
        }
        
        public int[][] GridData
        {
            get
            {
                return _grid;
            }
        }
        
        public bool IsPlaying
        {
            get
            {
                return _isPlaying;
            }
            set
            {
                _isPlaying = value;
            }
        }
        
        public int OpenCells
        {
            get
            {
                return _openCells;
            }
        }
        
        public int ClosedCells
        {
            get
            {
                return _closedCells;
            }
        }
        
        public int PathLength
        {
            get
            {
                return _pathLength;
            }
        }
        
        public AlgorithmUnit.Action OnGridChange
        {
            get
            {
                return _onGridChange;
            }
            set
            {
                _onGridChange = value;
            }
        }
        
        public AlgorithmUnit.Action OnComplete
        {
            get
            {
                return _onComplete;
            }
            set
            {
                _onComplete = value;
            }
        }
        
        public AlgorithmUnit.Action OnStart
        {
            get
            {
                return _onStart;
            }
            set
            {
                _onStart = value;
            }
        }
        
        public AlgorithmUnit.ActionInt OnSpeedChange
        {
            get
            {
                return _onSpeedChange;
            }
            set
            {
                _onSpeedChange = value;
            }
        }
        
        public void SetCellType(int celltype, int x, int y)
        {
            if (IsPlaying)
            {
                return;
            }
            if (x >= 0 && x < _gridSize && y >= 0 && y < _gridSize)
            {
                // Skipped when the cell already has that type or holds the current start or end.
                // Start and end can therefore only be moved by placing them elsewhere, and a wall
                // never overwrites them.
                if (_grid[x][y] != celltype
                    && _grid[x][y] != CellStart
                    && _grid[x][y] != CellEnd)
                {
                    _grid[x][y] = celltype;
                    if (celltype == CellStart)
                    {
                        // The old start is cleared only after the new cell is marked, and the
                        // rebuilt algorithm is given the updated _start.
                        _grid[_start.x][_start.y] = CellClear;
                        _start.x = x;
                        _start.y = y;
                        ChangeAlgorithm(_algorithmNumber);
                    }
                    if (celltype == CellEnd)
                    {
                        _grid[_end.x][_end.y] = CellClear;
                        _end.x = x;
                        _end.y = y;
                        ChangeAlgorithm(_algorithmNumber);
                    }
                    if (_onGridChange != null)
                    {
                        _onGridChange();
                    }
                }
            }
        }
        
        public void SetSpeed(int speed)
        {
            if (speed < 1)
            {
                _speed = 1;
            }
            else if (speed > 3)
            {
                _speed = 3;
            }
            else
            {
                _speed = speed;
            }
            // Inverts the clamped value so a higher requested speed gives a shorter interval: 3
            // becomes 1 (a step every tick) and 1 becomes 3 (a step every 27 ticks). The callback
            // receives the inverted value.
            _speed = 4 - _speed;
            if (_onSpeedChange != null)
            {
                _onSpeedChange(_speed);
            }
        }
        
        public void ChangeSize(int size)
        {
            if (IsPlaying)
            {
                return;
            }
            // Clamps to 16 through 100. For example, 10 becomes 16, the minimum CreateGrid needs
            // for its fixed end at (15, 15).
            if (size < 16)
            {
                _gridSize = 16;
            }
            else if (size > 100)
            {
                _gridSize = 100;
            }
            else
            {
                _gridSize = size;
            }
            CreateGrid();
            ChangeAlgorithm(_algorithmNumber);
        }
        
        public void MainLoop()
        {
            if (_isPlaying)
            {
                _tick = _tick + 1;
                // Fires when the tick count reaches _speed cubed. With _speed 2 that is every 8
                // calls, after which the count restarts.
                if (_tick % (_speed * _speed * _speed) == 0)
                {
                    _tick = 0;
                    Act();
                    if (_onGridChange != null)
                    {
                        _onGridChange();
                    }
                }
            }
        }
        
        public void ClearGrid()
        {
            // CreateGrid wipes walls and resets start and end to their fixed spots; the default
            // spots are then cleared and the saved points marked again.
            AlgorithmUnit.Point savedStart = _start;
            AlgorithmUnit.Point savedEnd = _end;
            CreateGrid();
            _grid[_start.x][_start.y] = CellClear;
            _start = savedStart;
            _grid[_start.x][_start.y] = CellStart;
            _grid[_end.x][_end.y] = CellClear;
            _end = savedEnd;
            _grid[_end.x][_end.y] = CellEnd;
            ChangeAlgorithm(_algorithmNumber);
        }
        
        public void Act()
        {
            _algorithm.Step();
        }
        
        /// <summary>
        /// num 0 is Dijkstra, 1 AStar, 2 BFS, 3 DFS and 4 JPS. Any other value keeps the previous
        /// algorithm while still updating _algorithmNumber.
        /// </summary>
        public void ChangeAlgorithm(int num)
        {
            _algorithmNumber = num;
            switch (num)
            {
                case 0:
                    _algorithm = new DijkstraUnit.Dijkstra(_gridSize, _start, _end);
                    break;
                case 1:
                    _algorithm = new AStarUnit.AStar(_gridSize, _start, _end);
                    break;
                case 2:
                    _algorithm = new BFSUnit.BFS(_gridSize, _start, _end);
                    break;
                case 3:
                    _algorithm = new DFSUnit.DFS(_gridSize, _start, _end);
                    break;
                case 4:
                    _algorithm = new JPSUnit.JPS(_gridSize, _start, _end);
                    break;
            }
            _algorithm.GridData = _grid;
            // The new algorithm's existing callbacks are kept, and this machine's handlers are
            // appended to them.
            _algorithm.OnStep = (AlgorithmUnit.Action)System.Delegate.Combine(_algorithm.OnStep, new AlgorithmUnit.Action(OnAlgorithmStep));
            _algorithm.OnFinish = (AlgorithmUnit.Action)System.Delegate.Combine(_algorithm.OnFinish, new AlgorithmUnit.Action(OnAlgorithmFinish));
        }
        
        public void ClearAlgorithmLayout()
        {
            // The rebuilt algorithm has not stepped yet, so copying its layout replaces the
            // previous run's marks while walls, start and end stay.
            ChangeAlgorithm(_algorithmNumber);
            OnAlgorithmStep();
        }
        
        protected internal StateMachine()
        {
            InitFields();
        }
    }
}
