/*
 * Runs a depth-first style search, one action per Step call, tracking a current cell alongside a
 * stack of discovered cells. A step with a current cell ends the search if that cell is the goal.
 * Otherwise it closes the cell, pushes its unseen walkable neighbours and moves to a random one of
 * the neighbours whose distance it just lowered. When no such neighbour exists the current cell
 * becomes null, and the next Step pops a cell from the stack instead of expanding. Once the goal
 * is reached, the path is rebuilt through the from links and reported through the step and finish
 * callbacks.
 */
namespace DFSUnit
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    public class DFS : AlgorithmUnit.Algorithm
    {
        
        /// <summary>
        /// Every grid cell, keyed by its (x, y) tuple; the constructor fills it once.
        /// </summary>
        internal System.Collections.Generic.Dictionary<System.Tuple<int, int>, DFSCell> _dfsGrid;
        
        internal System.Collections.Generic.Stack<DFSCell> _openSet;
        
        internal System.Collections.Generic.List<DFSCell> _closedSet;
        
        internal System.Collections.Generic.List<DFSCell> _path;
        
        /// <summary>
        /// The cell to expand on the next Step. Null means the next Step pops from _openSet
        /// instead.
        /// </summary>
        internal DFSCell _current;
        
        public void InitFields()
        {
        }
        
        /// <summary>
        /// Returns the adjacent cells, up to eight, that exist in the grid and are walkable; the
        /// dictionary lookup doubles as the bounds check.
        /// </summary>
        internal System.Collections.Generic.List<DFSCell> GetNeighbours(DFSCell cell)
        {
            System.Collections.Generic.List<DFSCell> neighbours = new System.Collections.Generic.List<DFSCell>();
            DFSCell neighbour;
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    if (dx != 0 || dy != 0)
                    {
                        if (_dfsGrid.TryGetValue(System.Tuple.Create<int, int>(cell.coords.x + dx, cell.coords.y + dy), out neighbour)
                            && IsWalkable(cell.coords.x + dx, cell.coords.y + dy))
                        {
                            neighbours.Add(neighbour);
                        }
                    }
                }
            }
            return neighbours;
        }
        
        public DFS(int gridSize, AlgorithmUnit.Point start, AlgorithmUnit.Point finish) : 
                base(gridSize, start, finish)
        {
            InitFields();
            this._dfsGrid = new System.Collections.Generic.Dictionary<System.Tuple<int, int>, DFSCell>();
            this._openSet = new System.Collections.Generic.Stack<DFSCell>();
            this._closedSet = new System.Collections.Generic.List<DFSCell>();
            this._path = new System.Collections.Generic.List<DFSCell>();
            for (int x = 0; x <= _gridSize - 1; x++)
            {
                for (int y = 0; y <= _gridSize - 1; y++)
                {
                    DFSCell cell = new DFSCell();
                    cell.coords.x = x;
                    cell.coords.y = y;
                    cell.distance = int.MaxValue;
                    this._dfsGrid.Add(System.Tuple.Create<int, int>(x, y), cell);
                }
            }
            this._dfsGrid[System.Tuple.Create<int, int>(start.x, start.y)].distance = 0;
            this._openSet.Push(this._dfsGrid[System.Tuple.Create<int, int>(start.x, start.y)]);
            // The start is both pushed and made current, so the first Step expands it directly
            // while it also remains on the stack.
            this._current = this._dfsGrid[System.Tuple.Create<int, int>(start.x, start.y)];
        }
        
        public override void Step()
        {
            bool found = false;
            if (this._current != null)
            {
                if (AlgorithmUnit.Point.op_Equality(this._current.coords, this._end))
                {
                    found = true;
                }
                else
                {
                    this._closedSet.Add(this._current);
                    System.Collections.Generic.List<DFSCell> improved = new System.Collections.Generic.List<DFSCell>();
                    foreach (DFSCell neighbour in GetNeighbours(this._current))
                    {
                        // Contains scans the whole list or stack, so each expansion takes time
                        // linear in the number of cells already seen.
                        if (!this._closedSet.Contains(neighbour) && !this._openSet.Contains(neighbour))
                        {
                            this._openSet.Push(neighbour);
                            int distance = this._current.distance + Distance(this._current.coords.x, this._current.coords.y, neighbour.coords.x, neighbour.coords.y);
                            if (distance < neighbour.distance)
                            {
                                neighbour.distance = distance;
                                neighbour.from = this._current.coords;
                                improved.Add(neighbour);
                            }
                        }
                    }
                    if (improved.Count > 0)
                    {
                        // The random pick means the order of exploration, and so the path found,
                        // can differ between runs on the same grid.
                        this._current = improved[PABCSystem.PABCSystem.Random(improved.Count)];
                    }
                    else
                    {
                        // With no neighbour improved, this branch is a dead end; the next Step
                        // backtracks by popping the most recently pushed cell.
                        this._current = null;
                    }
                }
            }
            else if (this._openSet != null && this._openSet.Count > 0)
            {
                // Popping only selects the cell. It is checked against the goal and expanded on
                // the following Step, so each backtrack costs one extra step.
                this._current = this._openSet.Pop();
            }
            if (found)
            {
                DFSCell cell = this._dfsGrid[System.Tuple.Create<int, int>(this._end.x, this._end.y)];
                DFSCell startCell = this._dfsGrid[System.Tuple.Create<int, int>(this._start.x, this._start.y)];
                this._path.Add(cell);
                // Builds the path goal first and start last, following from links until it reaches
                // the start cell object.
                while (cell != startCell)
                {
                    cell = this._dfsGrid[System.Tuple.Create<int, int>(cell.from.x, cell.from.y)];
                    this._path.Add(cell);
                }
            }
            if (this._onStep != null)
            {
                this._onStep();
            }
            if (found && this._onFinish != null)
            {
                this._onFinish();
            }
        }
        
        /// <summary>
        /// Uses the same encoding as the other searches: 3 for cells on the stack, then 2 for
        /// closed cells, then 4 for the path, with later marks overwriting earlier ones in the
        /// [x][y] array.
        /// </summary>
        public override int[][] GetGridLayout()
        {
            int[][] layout = new int[_gridSize][];
            for (int row = 0; row <= _gridSize - 1; row++)
            {
                layout[row] = new int[_gridSize];
            }
            foreach (DFSCell cell in _openSet)
            {
                layout[cell.coords.x][cell.coords.y] = 3;
            }
            foreach (DFSCell cell in _closedSet)
            {
                layout[cell.coords.x][cell.coords.y] = 2;
            }
            foreach (DFSCell cell in _path)
            {
                layout[cell.coords.x][cell.coords.y] = 4;
            }
            return layout;
        }
        
        /// <summary>
        /// Adds up Distance along consecutive path cells, and returns 0 when the path has fewer
        /// than two cells.
        /// </summary>
        public override int GetPathLength()
        {
            int length = 0;
            for (int i = 0; i <= _path.Count - 2; i++)
            {
                length = length + Distance(_path[i].coords.x, _path[i].coords.y, _path[i + 1].coords.x, _path[i + 1].coords.y);
            }
            return length;
        }
        
        protected internal DFS()
        {
            InitFields();
        }
    }
}
