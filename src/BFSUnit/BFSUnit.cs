/*
 * Runs a breadth-first search over a square grid, one expansion per Step call, so a caller can
 * redraw between steps. The constructor builds a BFSCell for every (x, y), keyed by coordinate
 * tuple, gives each an int.MaxValue distance and queues the start at distance 0. Each Step
 * dequeues a cell and relaxes its walkable neighbours, up to eight of them. It stops once the
 * goal's distance can no longer shrink, and the path is then rebuilt from the goal by following
 * from links. GetGridLayout and GetPathLength read the queue, the closed list and the path that
 * Step fills.
 */
namespace BFSUnit
{
    using PABCSystem;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <summary>
    /// One grid node: its coordinates, the best distance found so far from the start, and the
    /// coordinates of the cell that gave that distance.
    /// </summary>
    public class BFSCell
    {
        
        public AlgorithmUnit.Point coords;
        
        public int distance;
        
        public AlgorithmUnit.Point from;
        
        public void InitFields()
        {
            coords.InitPoint();
            from.InitPoint();
        }
        
        public BFSCell()
        {
            InitFields();
        }
    }
    
    public class BFS : AlgorithmUnit.Algorithm
    {
        
        internal System.Collections.Generic.Dictionary<System.Tuple<int, int>, BFSCell> _bfsGrid;
        
        internal System.Collections.Generic.Queue<BFSCell> _openSet;
        
        internal System.Collections.Generic.List<BFSCell> _closedSet;
        
        internal System.Collections.Generic.List<BFSCell> _path;
        
        public void InitFields()
        {
        }
        
        /// <summary>
        /// Collects the eight surrounding cells and skips any that lie outside the grid (they have
        /// no dictionary key) or are not walkable. For a corner cell such as (0, 0), at most three
        /// remain: (0, 1), (1, 0) and (1, 1).
        /// </summary>
        internal System.Collections.Generic.List<BFSCell> GetNeighbours(BFSCell cell)
        {
            System.Collections.Generic.List<BFSCell> neighbours = new System.Collections.Generic.List<BFSCell>();
            BFSCell neighbour;
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    if (dx != 0 || dy != 0)
                    {
                        if (_bfsGrid.TryGetValue(System.Tuple.Create<int, int>(cell.coords.x + dx, cell.coords.y + dy), out neighbour)
                            && IsWalkable(cell.coords.x + dx, cell.coords.y + dy))
                        {
                            neighbours.Add(neighbour);
                        }
                    }
                }
            }
            return neighbours;
        }
        
        public BFS(int gridSize, AlgorithmUnit.Point start, AlgorithmUnit.Point finish) : 
                base(gridSize, start, finish)
        {
            InitFields();
            _bfsGrid = new System.Collections.Generic.Dictionary<System.Tuple<int, int>, BFSCell>();
            _openSet = new System.Collections.Generic.Queue<BFSCell>();
            _closedSet = new System.Collections.Generic.List<BFSCell>();
            _path = new System.Collections.Generic.List<BFSCell>();
            for (int x = 0; x <= _gridSize - 1; x++)
            {
                for (int y = 0; y <= _gridSize - 1; y++)
                {
                    BFSCell cell = new BFSCell();
                    cell.coords.x = x;
                    cell.coords.y = y;
                    cell.distance = int.MaxValue;
                    _bfsGrid.Add(System.Tuple.Create<int, int>(x, y), cell);
                }
            }
            // Only the start begins with a finite distance, so every later distance is built up
            // from it.
            _bfsGrid[System.Tuple.Create<int, int>(start.x, start.y)].distance = 0;
            _openSet.Enqueue(_bfsGrid[System.Tuple.Create<int, int>(start.x, start.y)]);
        }
        
        public override void Step()
        {
            bool found = false;
            // When the queue empties without reaching the goal, found stays false. Every later
            // Step then only fires the step callback, and the finish callback never runs.
            if (this._openSet != null && this._openSet.Count > 0)
            {
                // A cell can be dequeued more than once, since it is queued again, closed or not,
                // whenever its distance drops. Each copy expands with the cell's latest distance.
                BFSCell current = this._openSet.Dequeue();
                this._closedSet.Add(current);
                foreach (BFSCell neighbour in GetNeighbours(current))
                {
                    int distance = current.distance + Distance(current.coords.x, current.coords.y, neighbour.coords.x, neighbour.coords.y);
                    if (neighbour.distance > distance)
                    {
                        this._openSet.Enqueue(neighbour);
                        neighbour.distance = distance;
                        neighbour.from = current.coords;
                    }
                }
                // The goal's distance is final once it has been reached and no queued cell is
                // cheaper, since only a cheaper cell could still lower it.
                BFSCell goal = this._bfsGrid[System.Tuple.Create<int, int>(this._end.x, this._end.y)];
                if (goal.distance < int.MaxValue && this._openSet.All(cell => cell.distance >= goal.distance))
                {
                    found = true;
                }
            }
            if (found)
            {
                BFSCell cell = this._bfsGrid[System.Tuple.Create<int, int>(this._end.x, this._end.y)];
                BFSCell startCell = this._bfsGrid[System.Tuple.Create<int, int>(this._start.x, this._start.y)];
                // The path is stored goal first and start last. The walk ends when it reaches the
                // start cell object, so the start's own from link is never read.
                this._path.Add(cell);
                while (cell != startCell)
                {
                    cell = this._bfsGrid[System.Tuple.Create<int, int>(cell.from.x, cell.from.y)];
                    this._path.Add(cell);
                }
            }
            // Subscribers hear of the step before the finish, so a listener sees the final layout,
            // path included, before the finish handler runs.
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
        /// Builds a fresh gridSize by gridSize array indexed [x][y], with 0 for untouched cells. It
        /// then paints queued cells 3, closed cells 2 and path cells 4, in that order, so a later
        /// mark wins: a cell that is both queued and closed shows as 2, and path cells always show
        /// as 4.
        /// </summary>
        public override int[][] GetGridLayout()
        {
            int[][] layout = new int[_gridSize][];
            for (int row = 0; row <= _gridSize - 1; row++)
            {
                layout[row] = new int[_gridSize];
            }
            foreach (BFSCell cell in _openSet)
            {
                layout[cell.coords.x][cell.coords.y] = 3;
            }
            foreach (BFSCell cell in _closedSet)
            {
                layout[cell.coords.x][cell.coords.y] = 2;
            }
            foreach (BFSCell cell in _path)
            {
                layout[cell.coords.x][cell.coords.y] = 4;
            }
            return layout;
        }
        
        /// <summary>
        /// Sums Distance between consecutive path cells. With an empty or one-cell path the loop
        /// bound Count - 2 is below zero, so the result is 0.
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
        
        protected internal BFS()
        {
            InitFields();
        }
    }
}
