/*
 * Runs an A* search over a square grid, one expansion per Step call. The constructor makes one
 * AStarCell per square in a tuple-keyed dictionary and puts the start in the open list. Each Step
 * takes the open cell with the lowest fCost, relaxes its walkable neighbours through GetNeighbours
 * and closes it. When the end is taken, Step walks from-links back to the start into the path
 * list. The lists hold the same cell objects as the dictionary, so a cost change shows everywhere.
 */
namespace AStarUnit
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using PABCSystem;
	using AlgorithmUnit;
	
	public class AStarCell
	{
		public Point coords;
		
		/// <summary>
		/// Sum of gCost and hCost; the constructor sets it to int.MaxValue for every square so that
		/// a first computed cost replaces it.
		/// </summary>
		public int fCost;
		
		public int hCost;
		
		public int gCost;
		
		/// <summary>
		/// Predecessor coordinates used to rebuild the path; Point is a struct, so assigning it
		/// copies the value.
		/// </summary>
		public Point from;
		
		public 
		void InitAStarCell()
		{
			this.coords.InitPoint();
			this.from.InitPoint();
		}
		
		
		public AStarCell()
		{
			this.InitAStarCell();
		}
		
		static AStarCell()
		{
		}
	}
	
	public class AStar : Algorithm
	{
		protected internal Dictionary<Tuple<int, int>, AStarCell> _aStarGrid;
		
		/// <summary>
		/// Unordered; Step finds the minimum by a linear scan.
		/// </summary>
		protected internal List<AStarCell> _openSet;
		
		protected internal List<AStarCell> _closedSet;
		
		/// <summary>
		/// Filled from the end back to the start, which is appended last.
		/// </summary>
		protected internal List<AStarCell> _path;
		
		
		public 
		void InitAStar(){}
		
		// Конструктор с тремя параметрами (размером поля и координатами двух точек);
		// Принимает указаные параметры и создает объект алгоритма поиска A*
		public AStar(int gridSize, Point start, Point finish) : 
				base(gridSize, start, finish)
		{
			this.InitAStar();
			this._aStarGrid = new Dictionary<Tuple<int, int>, AStarCell>();
			AStarCell startPoint;
			for (int i = 0; i <= this._gridSize - 1; i++)
			{
				for (int j = 0; j <= this._gridSize - 1; j++)
				{
					AStarCell cell = new AStarCell();
					cell.coords.x = i;
					cell.coords.y = j;
					cell.fCost = int.MaxValue;
					this._aStarGrid.Add(Tuple.Create(i, j), cell);
				}
			}
			// The start must lie inside the grid or this lookup throws; only the start gets costs
			// here, and its gCost stays 0 so neighbour costs build on it.
			startPoint = this._aStarGrid[Tuple.Create(_start.x, _start.y)];
			startPoint.hCost = this.Distance(this._start.x, this._start.y, this._end.x, this._end.y);
			startPoint.fCost = startPoint.hCost;
			this._openSet = new List<AStarCell>();
			this._openSet.Add(startPoint);
			this._closedSet = new List<AStarCell>();
			this._path = new List<AStarCell>();
		}
		
		// Конструктор без параметров
		protected internal AStar()
		{
			this.InitAStar();
		}
		
		protected internal List<AStarCell> GetNeighbours(AStarCell cell)
		{
			List<AStarCell> neighbours = new List<AStarCell>();
			AStarCell current;
			for (int x = -1; x <= 1; x++)
			{
				for (int y = -1; y <= 1; y++)
				{
					// The centre is skipped, and a neighbour must be in the dictionary and not an
					// obstacle. Every such neighbour is relaxed and returned, whether or not its
					// costs improved.
					if ((x != 0 || y != 0) && this._aStarGrid.TryGetValue(Tuple.Create(cell.coords.x + x, cell.coords.y + y), out current) && this.IsWalkable(cell.coords.x + x, cell.coords.y + y)) 
					{
						// For example, a diagonal neighbour of a cell with gCost 10 gets 10 + 14 =
						// 24.
						int gCost = cell.gCost + this.Distance(cell.coords.x, cell.coords.y, current.coords.x, current.coords.y);
						int hCost = this.Distance(current.coords.x, current.coords.y, this._end.x, this._end.y);
						int fCost = gCost + hCost;
						if (current.fCost > fCost) 
						{
							current.gCost = gCost;
							current.hCost = hCost;
							current.fCost = fCost;
							current.from = cell.coords;
						}
						neighbours.Add(current);
					}
				}
			}
			return neighbours;
		}
		
		// Шаг алгоритма (одна итерация)
		public override void Step()
		{
			AStarCell current = null;
			bool flag = false;
			if ((this._openSet != null) && (_openSet.Count > 0)) 
			{
				// The strict comparison keeps the earliest of equally cheap cells.
				current = _openSet[0];
				foreach (AStarCell cell in _openSet)
				{
					if (cell.fCost < current.fCost) current = cell;
				}
				this._openSet.Remove(current);
				if (Point.op_Equality(current.coords, this._end)) 
				{
					this._closedSet.Add(current);
					flag = true;
				}
				else 
				{
					List<AStarCell> neighbours = this.GetNeighbours(current);
					foreach (AStarCell neighbour in neighbours)
					{
						if (this.IsWalkable(neighbour.coords.x, neighbour.coords.y) && (!this._closedSet.Contains(neighbour)) && (!this._openSet.Contains(neighbour))) 
						{
							this._openSet.Add(neighbour);
						}
					}
					this._closedSet.Add(current);
				}
			}
			if (flag == true) 
			{
				// Follows from-links until the start is reached; each cell passed must have been
				// relaxed from its predecessor.
				while (Point.op_Inequality(current.coords, this._start))
				{
					this._path.Add(current);
					current = this._aStarGrid[Tuple.Create(current.from.x, current.from.y)];
				}
				this._path.Add(this._aStarGrid[Tuple.Create(this._start.x, this._start.y)]);
			}
			// OnStep fires on every call, even with an empty open list; OnFinish fires only on the
			// call that takes the end.
			if (this._onStep != null) 
				this._onStep();
			if (flag == true) 
			{
				if (this._onFinish != null) 
					this._onFinish();
			}
		}
		
		// Заполняет разметку поля для отображения открытых, закрытых клеток и пути
		public override int[][] GetGridLayout()
		{
			int[][] layout = new int[_gridSize][];
			for (int i = 0; i <= _gridSize - 1; i++) 
				layout[i] = new int[_gridSize];
			// Later loops overwrite earlier ones, so a path square shows 4 even if it is also open
			// or closed, and closed beats open.
			foreach (AStarCell cell in this._openSet)
			{
				layout[cell.coords.x][cell.coords.y] = 3;
			}
			foreach (AStarCell cell in this._closedSet)
			{
				layout[cell.coords.x][cell.coords.y] = 2;
			}
			foreach (AStarCell cell in this._path)
			{
				layout[cell.coords.x][cell.coords.y] = 4;
			}
			return layout;
		}
		
		public override int GetPathLength()
		{
			int length = 0;
			// Sums the cost between consecutive path cells. For the path (2,2), (1,1), (0,0) this
			// gives 14 + 14 = 28, and an empty or one-cell path gives 0.
			for (int i = _path.Count - 2; i >= 0; i--)
			{
				length = length + this.Distance(this._path[i].coords.x, this._path[i].coords.y, this._path[i + 1].coords.x, this._path[i + 1].coords.y);
			}
			return length;
		}
		
		static AStar()
		{
		}
	}
}
