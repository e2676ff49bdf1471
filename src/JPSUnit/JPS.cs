/*
 * Runs a jump point search on top of AStar's grid, open, closed and path lists. Each Step closes
 * the open cell with the lowest fCost, with ties going to the lower hCost, and then calls Jump
 * from it in the four diagonal directions. Jump walks the grid recursively, branching into
 * straight scans at each diagonal cell, and queues jump points through AddCell, which costs them
 * with UpdateCell. GetCell turns a position relative to the travel direction into a grid cell,
 * refusing cells that are already viewed, open or closed. Because from-links can span several
 * squares, Step fills in the squares between jump points when it builds the path.
 */
namespace JPSUnit
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using PABCSystem;
	using AlgorithmUnit;
	using AStarUnit;
	
	public class JPS : AStar
	{
		/// <summary>
		/// Cell being expanded by the current Step; jump points found from it are costed against
		/// it.
		/// </summary>
		internal AStarCell _current;
		
		/// <summary>
		/// Most recent diagonal cell on the current walk; straight scans branching from it use it
		/// as the intermediate jump point.
		/// </summary>
		internal AStarCell _temporary;
		
		/// <summary>
		/// Cells Jump has finished with; GetCell rejects them, which keeps walks from revisiting
		/// squares.
		/// </summary>
		internal List<AStarCell> _viewed;
		
		
		public 
		void InitJPS(){}
		
		// Нахождения точки скачка в заданном направлении
		internal void Jump(AStarCell cell, Point direction)
		{
			AStarCell normal;
			AStarCell diagonal;
			bool forced = false;
			// For a unit direction, |dx + dy| is odd only when one component is zero, so this
			// branch handles straight moves and the else branch handles diagonal ones.
			if (global::PABCSystem.PABCSystem.Abs(direction.x + direction.y) % 2 == 1) 
			{
				// Reaching the end on a straight scan queues the diagonal cell it branched from
				// and then the end through it, so the links run current, _temporary, end.
				if (Point.op_Equality(cell.coords, _end)) 
				{
					this.AddCell(_temporary, _current.coords);
					this.AddCell(_aStarGrid[Tuple.Create(this._end.x, this._end.y)], _temporary.coords);
					return;
				}
				// A blocked side square whose diagonal-ahead square on that side is open makes a
				// forced neighbour, so this cell is queued as a jump point behind _temporary.
				if (this.GetCell(cell, new Point(-1, 0), direction, out normal)) 
				{
					if (this.IsWalkable(normal.coords.x, normal.coords.y)) 
					{
					}
					else 
					{
						if (this.GetCell(cell, new Point(-1, 1), direction, out diagonal) && this.IsWalkable(diagonal.coords.x, diagonal.coords.y)) 
						{
							this.AddCell(_temporary, _current.coords);
							this.AddCell(cell, _temporary.coords);
							forced = true;
						}
					}
				}
				if (this.GetCell(cell, new Point(1, 0), direction, out normal)) 
				{
					if (this.IsWalkable(normal.coords.x, normal.coords.y)) 
					{
					}
					else 
					{
						if (this.GetCell(cell, new Point(1, 1), direction, out diagonal) && this.IsWalkable(diagonal.coords.x, diagonal.coords.y)) 
						{
							this.AddCell(_temporary, _current.coords);
							this.AddCell(cell, _temporary.coords);
							forced = true;
						}
					}
				}
				if (this.GetCell(cell, new Point(0, 1), direction, out normal)) 
				{
					if (this.IsWalkable(normal.coords.x, normal.coords.y)) 
					{
						// Continues straight, with the direction recomputed from the offset that
						// GetCell chose.
						this.Jump(normal, new Point(normal.coords.x - cell.coords.x, normal.coords.y - cell.coords.y));
					}
				}
			}
			else 
			{
				_temporary = cell;
				if (Point.op_Equality(cell.coords, _end)) 
				{
					this._viewed.Add(cell);
					this.AddCell(cell, _current.coords);
					return;
				}
				// Positions (-1,-1) and (1,-1) map to the squares beside the one behind. If one is
				// blocked while the side square next to it is open, the cell and that side square
				// are queued.
				if (this.GetCell(cell, new Point(-1, -1), direction, out normal)) 
				{
					if (this.IsWalkable(normal.coords.x, normal.coords.y)) 
					{
					}
					else 
					{
						if (this.GetCell(cell, new Point(-1, 0), direction, out diagonal) && this.IsWalkable(diagonal.coords.x, diagonal.coords.y)) 
						{
							this.AddCell(cell, _current.coords);
							this.AddCell(diagonal, cell.coords);
							forced = true;
						}
					}
				}
				if (this.GetCell(cell, new Point(1, -1), direction, out normal)) 
				{
					if (this.IsWalkable(normal.coords.x, normal.coords.y)) 
					{
					}
					else 
					{
						if (this.GetCell(cell, new Point(1, 0), direction, out diagonal) && this.IsWalkable(diagonal.coords.x, diagonal.coords.y)) 
						{
							this.AddCell(cell, _current.coords);
							this.AddCell(diagonal, cell.coords);
							forced = true;
						}
					}
				}
				// For direction (1,1), position (-1,1) maps to the y step and (1,1) to the x step,
				// so these two lines start the straight scans from this diagonal cell.
				if (this.GetCell(cell, new Point(-1, 1), direction, out normal)) if (this.IsWalkable(normal.coords.x, normal.coords.y)) this.Jump(normal, new Point(normal.coords.x - cell.coords.x, normal.coords.y - cell.coords.y));
				if (this.GetCell(cell, new Point(1, 1), direction, out normal)) if (this.IsWalkable(normal.coords.x, normal.coords.y)) this.Jump(normal, new Point(normal.coords.x - cell.coords.x, normal.coords.y - cell.coords.y));
			}
			// The walk continues in the same direction unless a forced neighbour was found here;
			// position (0,1) is the square one step ahead.
			if (this.IsWalkable(cell.coords.x + direction.x, cell.coords.y + direction.y) && (!forced)) 
			{
				if (this.GetCell(cell, new Point(0, 1), direction, out normal)) this.Jump(normal, direction);
			}
			this._viewed.Add(cell);
		}
		
		internal void UpdateCell(AStarCell cell, Point from)
		{
			// The from cell must already carry its gCost. With a from gCost of 14 and the cell
			// three diagonal squares away, gCost is 14 + 42 = 56.
			cell.gCost = _aStarGrid[Tuple.Create(from.x, from.y)].gCost + this.Distance(cell.coords.x, cell.coords.y, from.x, from.y);
			cell.hCost = this.Distance(cell.coords.x, cell.coords.y, this._end.x, this._end.y);
			cell.fCost = cell.gCost + cell.hCost;
			cell.from = from;
		}
		
		// Возврат значения по данной клетке в клетку выбранную в качестве родительской + смещение
		internal bool GetCell(AStarCell parent, Point pos, Point dir, out AStarCell cell)
		{
			Point offset=new Point();
			offset.InitPoint();
			// Position x turns the direction a quarter turn, position y moves along it, and a sum
			// that reaches 2 in a coordinate is halved. For direction (1,1), position (1,1) gives
			// (1,-1) + (1,1) = (2,0), halved to (1,0); for direction (1,0), position (-1,1) gives
			// (0,1) + (1,0) = (1,1).
			if (pos.x > 0) 
			{
				offset.x = offset.x + dir.y;
				offset.y = offset.y - dir.x;
			}
			else if (pos.x < 0) 
			{
				offset.x = offset.x - dir.y;
				offset.y = offset.y + dir.x;
			}
			if (pos.y > 0) 
			{
				offset.x = offset.x + dir.x;
				offset.y = offset.y + dir.y;
			}
			else if (pos.y < 0) 
			{
				offset.x = offset.x - dir.x;
				offset.y = offset.y - dir.y;
			}
			if ((global::PABCSystem.PABCSystem.Abs(offset.x) > 1) || (global::PABCSystem.PABCSystem.Abs(offset.y) > 1)) 
			{
				offset.x = offset.x / 2;
				offset.y = offset.y / 2;
			}
			offset.x = offset.x + parent.coords.x;
			offset.y = offset.y + parent.coords.y;
			// True only for an in-grid square that no walk has touched; for a known square, cell
			// is set even when false is returned.
			if (_aStarGrid.TryGetValue(Tuple.Create(offset.x, offset.y), out cell)) if (_viewed.Contains(cell) || _openSet.Contains(cell) || _closedSet.Contains(cell)) 
			{
				return false;
			}
			else 
			{
				return true;
			}
			else 
				return false;
		}
		
		internal void AddCell(AStarCell cell, Point from)
		{
			// A cell that is already open or closed keeps its first costs and parent.
			if ((!_closedSet.Contains(cell)) && (!_openSet.Contains(cell))) 
			{
				this.UpdateCell(cell, from);
				_openSet.Add(cell);
			}
		}
		
		// Конструктор с тремя параметрами (размером поля и координатами двух точек);
		// Принимает указаные параметры и создает объект алгоритма поиска с исключеннием симметричных путей JPS
		public JPS(int gridSize, Point start, Point finish) : 
				base(gridSize, start, finish)
		{
			this.InitJPS();
			this._viewed = new List<AStarCell>();
		}
		
		// Шаг алгоритма (одна итерация)
		public override void Step()
		{
			AStarCell current = null;
			bool flag = false;
			Point direction=new Point();
			direction.InitPoint();
			if ((this._openSet != null) && (_openSet.Count > 0)) 
			{
				current = this._openSet[0];
				foreach (AStarCell cell in _openSet)
				{
					if ((cell.fCost < current.fCost) || (cell.fCost == current.fCost && cell.hCost < current.hCost)) current = cell;
				}
				this._openSet.Remove(current);
				// The cell is closed before Jump runs, so GetCell cannot return it.
				this._closedSet.Add(current);
				this._current = current;
				if (Point.op_Equality(current.coords, _end)) flag = true; else 
				{
					// A zero difference counts as +1.
					if (this._end.x - this._current.coords.x < 0) direction.x = -1; else direction.x = 1;
					if (this._end.y - this._current.coords.y < 0) direction.y = -1; else direction.y = 1;
					// Four diagonal walks: toward the end, away from it, and the two mixed ones.
					this.Jump(_current, new Point(direction.x, direction.y));
					this.Jump(_current, new Point(-direction.x, -direction.y));
					this.Jump(_current, new Point(-direction.x, direction.y));
					this.Jump(_current, new Point(direction.x, -direction.y));
				}
			}
			Point way=new Point();
			int maxValue;
			if (flag == true) 
			{
				way.InitPoint();
				// way is the vector to the parent reduced to unit steps, and maxValue counts the
				// steps left to reach it. From (5,5) with parent (2,2): way is (-1,-1) and
				// maxValue 3, so (5,5), (4,4) and (3,3) are added before the next link is read at
				// (2,2).
				way = current.from;
				way.x = way.x - current.coords.x;
				way.y = way.y - current.coords.y;
				maxValue = global::PABCSystem.PABCSystem.Max(global::PABCSystem.PABCSystem.Abs(way.x), global::PABCSystem.PABCSystem.Abs(way.y));
				if (way.x != 0) way.x = way.x / global::PABCSystem.PABCSystem.Abs(way.x);
				if (way.y != 0) way.y = way.y / global::PABCSystem.PABCSystem.Abs(way.y);
				while (Point.op_Inequality(current.coords, _start))
				{
					
					if (maxValue < 1) 
					{
						way = current.from;
						way.x = way.x - current.coords.x;
						way.y = way.y - current.coords.y;
						maxValue = global::PABCSystem.PABCSystem.Max(global::PABCSystem.PABCSystem.Abs(way.x), global::PABCSystem.PABCSystem.Abs(way.y));
						if (way.x != 0) way.x = way.x / global::PABCSystem.PABCSystem.Abs(way.x);
						if (way.y != 0) way.y = way.y / global::PABCSystem.PABCSystem.Abs(way.y);
					}
					this._path.Add(current);
					if (_aStarGrid.ContainsKey(Tuple.Create(current.coords.x + way.x, current.coords.y + way.y))) current = _aStarGrid[Tuple.Create(current.coords.x + way.x, current.coords.y + way.y)];
					maxValue--;
				}
				this._path.Add(_aStarGrid[Tuple.Create(this._start.x, this._start.y)]);
			}
			if (this._onStep != null) 
				this._onStep();
			if (flag == true) 
			{
				if (this._onFinish != null) 
					this._onFinish();
			}
		}
		
		// Заполняет разметку для отображения найденного пути и просмотренных точек в матрице
		public override int[][] GetGridLayout()
		{
			int[][] layout = new int[_gridSize][];
			for (int i = 0; i <= _gridSize - 1; i++) 
				layout[i] = new int[_gridSize];
			// Open cells overwrite closed ones, the reverse of AStar's order, and the path
			// overwrites both.
			foreach (AStarCell cell in this._closedSet)
			{
				layout[cell.coords.x][cell.coords.y] = 2;
			}
			foreach (AStarCell cell in this._openSet)
			{
				layout[cell.coords.x][cell.coords.y] = 3;
			}
			foreach (AStarCell cell in this._path)
			{
				layout[cell.coords.x][cell.coords.y] = 4;
			}
			return layout;
		}
		
		// Конструктор без параметров
		protected internal JPS()
		{
			this.InitJPS();
		}
		
		static JPS()
		{
		}
	}
}
