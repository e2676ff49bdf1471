/*
 * Runs Dijkstra's shortest-path search over a square grid, settling one cell per Step call. The
 * constructor builds a DijkstraCell for each coordinate, all at int.MaxValue except the start at
 * 0, which becomes the only open cell. Each Step removes the open cell with the smallest distance
 * and closes it. It then either stops because that cell is the goal, or lowers the distances of
 * the cell's walkable neighbours and opens any not yet seen. On reaching the goal the path is
 * walked back through from links, and the step and finish callbacks fire so an owner can redraw
 * and collect results.
 */
namespace DijkstraUnit
{
    using PABCSystem;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <summary>
    /// A grid node holding its coordinates, its best known distance from the start and the
    /// coordinates of its predecessor on that best route.
    /// </summary>
    public class DijkstraCell
    {
        
        public AlgorithmUnit.Point coords;
        
        public int distance;
        
        public AlgorithmUnit.Point from;
        
        public void InitFields()
        {
            coords.InitPoint();
            from.InitPoint();
        }
        
        public DijkstraCell()
        {
            InitFields();
        }
    }
    
    public class Dijkstra : AlgorithmUnit.Algorithm
    {
        
        internal System.Collections.Generic.Dictionary<System.Tuple<int, int>, DijkstraCell> _dijkstraGrid;
        
        /// <summary>
        /// Open cells are kept in a plain list, so each Step finds the smallest distance by a
        /// linear scan.
        /// </summary>
        internal System.Collections.Generic.List<DijkstraCell> _openSet;
        
        internal System.Collections.Generic.List<DijkstraCell> _closedSet;
        
        internal System.Collections.Generic.List<DijkstraCell> _path;
        
        public void InitFields()
        {
        }
        
        internal int GetWeight(AlgorithmUnit.Point from, AlgorithmUnit.Point there)
        {
            if (IsWalkable(from.x, from.y)
                && IsWalkable(there.x, there.y)
                && Distance(from.x, from.y, there.x, there.y) < 20)
            {
                return Distance(from.x, from.y, there.x, there.y);
            }
            else
            {
                return int.MaxValue;
            }
        }
        
        /// <summary>
        /// Neighbours are the eight surrounding positions that exist in the grid and are walkable.
        /// Positions off the grid have no dictionary entry and are skipped.
        /// </summary>
        internal System.Collections.Generic.List<DijkstraCell> GetNeighbours(DijkstraCell cell)
        {
            System.Collections.Generic.List<DijkstraCell> neighbours = new System.Collections.Generic.List<DijkstraCell>();
            DijkstraCell neighbour;
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    if (dx != 0 || dy != 0)
                    {
                        if (_dijkstraGrid.TryGetValue(System.Tuple.Create<int, int>(cell.coords.x + dx, cell.coords.y + dy), out neighbour)
                            && IsWalkable(cell.coords.x + dx, cell.coords.y + dy))
                        {
                            neighbours.Add(neighbour);
                        }
                    }
                }
            }
            return neighbours;
        }
        
        public Dijkstra(int gridSize, AlgorithmUnit.Point start, AlgorithmUnit.Point finish) : 
                base(gridSize, start, finish)
        {
            InitFields();
            _dijkstraGrid = new System.Collections.Generic.Dictionary<System.Tuple<int, int>, DijkstraCell>();
            for (int x = 0; x <= _gridSize - 1; x++)
            {
                for (int y = 0; y <= _gridSize - 1; y++)
                {
                    DijkstraCell cell = new DijkstraCell();
                    cell.coords.x = x;
                    cell.coords.y = y;
                    cell.distance = int.MaxValue;
                    _dijkstraGrid.Add(System.Tuple.Create<int, int>(x, y), cell);
                }
            }
            // Only the start gets a finite distance, so it is the first cell settled.
            DijkstraCell startCell = _dijkstraGrid[System.Tuple.Create<int, int>(_start.x, _start.y)];
            startCell.distance = 0;
            _openSet = new System.Collections.Generic.List<DijkstraCell>();
            _openSet.Add(startCell);
            _closedSet = new System.Collections.Generic.List<DijkstraCell>();
            _path = new System.Collections.Generic.List<DijkstraCell>();
        }
        
        public override void Step()
        {
            bool found = false;
            // With no open cells left and the goal never settled, Step only fires the step
            // callback, and the finish callback never runs.
            if (this._openSet != null && this._openSet.Count > 0)
            {
                // Linear scan for the minimum; on a tie the strict < keeps the earlier list entry.
                // For open distances 7, 5, 5, the first 5 is chosen.
                DijkstraCell nearest = this._openSet[0];
                for (int i = 1; i <= this._openSet.Count - 1; i++)
                {
                    if (this._openSet[i].distance < nearest.distance)
                    {
                        nearest = this._openSet[i];
                    }
                }
                this._openSet.Remove(nearest);
                this._closedSet.Add(nearest);
                // The goal is tested when it is taken as the nearest open cell, not when a
                // neighbour first reaches it.
                if (AlgorithmUnit.Point.op_Equality(nearest.coords, this._end))
                {
                    found = true;
                }
                else
                {
                    foreach (DijkstraCell neighbour in GetNeighbours(nearest))
                    {
                        int distance = nearest.distance + Distance(nearest.coords.x, nearest.coords.y, neighbour.coords.x, neighbour.coords.y);
                        // Relaxation runs for closed neighbours too; only the check below keeps
                        // them from being reopened.
                        if (distance < neighbour.distance)
                        {
                            neighbour.distance = distance;
                            neighbour.from = nearest.coords;
                        }
                        // Contains scans both lists, so opening a neighbour takes time linear in
                        // the number of cells seen so far.
                        if (!this._closedSet.Contains(neighbour) && !this._openSet.Contains(neighbour))
                        {
                            this._openSet.Add(neighbour);
                        }
                    }
                }
            }
            if (found)
            {
                DijkstraCell cell = this._dijkstraGrid[System.Tuple.Create<int, int>(this._end.x, this._end.y)];
                // Walks from the goal to the start by coordinates and adds the start after the
                // loop, so the path runs goal first and start last. A goal equal to the start
                // gives a one-cell path.
                while (AlgorithmUnit.Point.op_Inequality(cell.coords, this._start))
                {
                    this._path.Add(cell);
                    cell = this._dijkstraGrid[System.Tuple.Create<int, int>(cell.from.x, cell.from.y)];
                }
                this._path.Add(cell);
            }
            if (_onStep != null)
            {
                _onStep();
            }
            if (found && _onFinish != null)
            {
                _onFinish();
            }
        }
        
        /// <summary>
        /// Paints open cells 3, closed cells 2 and path cells 4 over a zeroed [x][y] array, with
        /// later loops overwriting earlier ones.
        /// </summary>
        public override int[][] GetGridLayout()
        {
            int[][] layout = new int[_gridSize][];
            for (int row = 0; row <= _gridSize - 1; row++)
            {
                layout[row] = new int[_gridSize];
            }
            foreach (DijkstraCell cell in _openSet)
            {
                layout[cell.coords.x][cell.coords.y] = 3;
            }
            foreach (DijkstraCell cell in _closedSet)
            {
                layout[cell.coords.x][cell.coords.y] = 2;
            }
            foreach (DijkstraCell cell in _path)
            {
                layout[cell.coords.x][cell.coords.y] = 4;
            }
            return layout;
        }
        
        /// <summary>
        /// Sums Distance over consecutive path cells; an empty or one-cell path yields 0.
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
        
        protected internal Dijkstra()
        {
            InitFields();
        }
    }
}
