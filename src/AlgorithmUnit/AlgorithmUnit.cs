/*
 * Holds the state that the grid searches share: grid size, start and end points, an obstacle grid
 * where 1 blocks a square, a mark grid, and two callbacks that subclasses invoke from Step.
 * Distance and IsWalkable are the cost and passability tests that the searches build on. Step,
 * GetGridLayout and GetPathLength are empty defaults for subclasses to override.
 */
namespace AlgorithmUnit
{
	using System;
	using PABCSystem;
	
	// Делегат без параметров: шаг и завершение алгоритма, изменение поля
	public delegate void Action();
	
	// Делегат с целым параметром: изменение скорости анимации
	public delegate void ActionInt(int value);
	
	public struct Point
	{
		public int x;
		
		public int y;
		
		public 
		void InitPoint(){}
		
		public 
		void InitPointType(){}
		
		public Point(int xx, int yy)
		{
			this.InitPoint();
			x = xx;
			y = yy;
		}
		
		/// <summary>
		/// Equal only when x and y both match.
		/// </summary>
		public static bool op_Equality(Point a, Point b)
		{
			if (!(a.x == b.x)) 
				return false;
			if (!(a.y == b.y)) 
				return false;
			return true;
		}
		
		public static bool op_Inequality(Point a, Point b)
		{
			if (!(a.x == b.x)) 
				return true;
			if (!(a.y == b.y)) 
				return true;
			return false;
		}
		
		static Point()
		{
		}
	}
	
	public class Algorithm
	{
		protected internal int _gridSize;
		
		protected internal Point _start;
		
		protected internal Point _end;
		
		protected internal int[][] _grid;
		
		protected internal bool[][] _gridMark;
		
		protected internal Action _onStep;
		
		protected internal Action _onFinish;
		
		public 
		void InitAlgorithm()
		{
			this._start.InitPoint();
			this._end.InitPoint();
		}
		
		
		public Algorithm(int gridSize, Point start, Point finish)
		{
			this.InitAlgorithm();
			_gridSize = gridSize;
			_start = start;
			_end = finish;
			// Both grids are indexed [x][y] with gridSize entries each way and start zeroed, so
			// every square begins walkable and unmarked.
			_grid = new int[_gridSize][];
			
			for (int i = 0; i <= _gridSize - 1; i++)
			{
				_grid[i] = new int[_gridSize];
			}
			_gridMark = new bool[_gridSize][];
			
			for (int i = 0; i <= _gridSize - 1; i++) _gridMark[i] = new bool[_gridSize];
		}
		
		protected internal int Distance(int x1, int y1, int x2, int y2)
		{
			// Octile cost: each diagonal step costs 14 and each straight step 10. From (0,0) to
			// (3,1): dx 3, dy 1, so one diagonal and two straight steps give 14 + 20 = 34.
			int dx = global::PABCSystem.PABCSystem.Abs(x2 - x1);
			int dy = global::PABCSystem.PABCSystem.Abs(y2 - y1);
			int diagonally = global::PABCSystem.PABCSystem.Min(dx, dy);
			int straight = global::PABCSystem.PABCSystem.Max(dx, dy) - diagonally;
			return straight * 10 + diagonally * 14;
		}
		
		// Конструктор без параметров
		protected internal Algorithm()
		{
			this.InitAlgorithm();
		}
		
		protected internal bool IsWalkable(int x, int y)
		{
			// Bounds are checked before the array is read, and any value other than 1 counts as
			// open.
			if ((x < 0) || (x > this._gridSize - 1) || (y < 0) || (y > this._gridSize - 1)) 
				return false;
			else if (_grid[x][y] == 1) 
				return false;
			else 
				return true;
		}
		
		public virtual void Step()
		{
		}
		
		// Возвращает пустую разметку поля
		public virtual int[][] GetGridLayout()
		{
			int[][] layout = new int[_gridSize][];
			for (int i = 0; i <= _gridSize - 1; i++) 
				layout[i] = new int[_gridSize];
			return layout;
		}
		
		// Вычисляет число, равное длине пути
		public virtual int GetPathLength()
		{
			return 0;
		}
		
		// Свойство. Поле препятствий
		public int[][] GridData
		{
			get
			{
				return _grid;
			}
			set
			{
				// IsWalkable indexes the assigned array up to gridSize - 1 in both dimensions, so
				// it must be at least that size.
				_grid = value;
			}
		}
		
		// Свойство. Хранение делегата для вызова после выполнения шага алгоритма
		public Action OnStep
		{
			get
			{
				return _onStep;
			}
			set
			{
				_onStep = value;
			}
		}
		
		// Свойство. Хранение делегата для вызова после завершения алгоритма
		public Action OnFinish
		{
			get
			{
				return _onFinish;
			}
			set
			{
				_onFinish = value;
			}
		}
		
		// Свойство. Отметки клеток поля
		public bool[][] MarkData
		{
			get
			{
				return _gridMark;
			}
			set
			{
				_gridMark = value;
			}
		}
		
		// Сброс алгоритма
		public virtual void Restart()
		{
			// New zeroed arrays replace the old ones, so arrays read earlier through GridData or
			// MarkData keep their contents.
			_grid=new int[_gridSize][];
			for (int i = 0; i <= _gridSize - 1; i++)
			{
				_grid[i]=new int[_gridSize];
			}
			_gridMark=new bool[_gridSize][];
			for (int i = 0; i <= _gridSize - 1; i++) 
				_gridMark[i] = new bool[_gridSize];
		}
		
		static Algorithm()
		{
		}
	}
}
