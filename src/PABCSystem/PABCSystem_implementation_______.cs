namespace PABCSystem
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	
	// Диапазон символов. Поддерживает перечисление элементов
	public class CharRange : System.Collections.Generic.IEnumerable<char>, System.Collections.IEnumerable
	{
		internal char l;
		
		internal char h;
		
		public 
		void InitCharRange(){}
		
		// Свойство. Нижняя граница диапазона
		public char Low
		{
			get
			{
				return l;
			}
		}
		
		// Свойство. Верхняя граница диапазона
		public char High
		{
			get
			{
				return h;
			}
		}
		
		internal int GetCount()
		{
			// For an inverted range such as 'z'..'a', h-l+1 is negative, so the count is clamped
			// to zero rather than reported as negative.
			int res=h-l+1;
			if (res<0) res=0;
			return res;
		}
		
		// Свойство. Количество элементов в диапазоне( = верхняя граница-нижняя граница +1)
		public int Count
		{
			get
			{
				return this.GetCount();
			}
		}
		
		// Свойство. Нижняя граница диапазона
		protected internal char LowBound
		{
			get
			{
				return l;
			}
			set
			{
				l=value;
			}
		}
		
		// Свойство. Нижняя граница диапазона
		protected internal char LowValue
		{
			get
			{
				return l;
			}
			set
			{
				l=value;
			}
		}
		
		// Свойство. Нижняя граница диапазона
		protected internal char LowLimit
		{
			get
			{
				return l;
			}
			set
			{
				l=value;
			}
		}
		
		// Конструктор с двумя параметрами. Принимает два символа - начало и конец диапазона и создает диапазон.
		public CharRange(char l, char h)
		{
			this.InitCharRange();
			this.l=l;
			this.h=h;
		}
		
		// Конструктор без параметров
		protected internal CharRange()
		{
			this.InitCharRange();
		}
		
		// Метод возвращает энумератор, с помощью которого можно организовать цикл foreach для перебора элементов диапазона
		public System.Collections.Generic.IEnumerator<char> GetEnumerator()
		{
			// Enumeration is delegated to the runtime Range over l..h, so foreach yields the same
			// characters as Range(l, h).
			return global::PABCSystem.PABCSystem.Range(l, h).GetEnumerator();
		}
		
		// Необобщенная версия энумератора
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		
		// Перекрывает стандартный метод для строкового распечатывания элементов объекта данного типа данных
		public override string ToString()
		{
			return String.Format("{0}..{1}", this.l, this.h);
		}
		
		// Предназначена для сравнения объектов на равенство
		public override bool Equals(Object o)
		{
			CharRange r=o as CharRange;
			return (r!=null) && (this.l==r.l) && (this.h==r.h);
		}
		
		// Предназначена для вычисления ХэШкода перед помещением в хэштаблицу
		public override int GetHashCode()
		{
			// XOR makes the hash symmetric, so 'a'..'b' and 'b'..'a' hash alike; Equals still
			// tells them apart by comparing bounds in order.
			return this.l.GetHashCode() ^ this.h.GetHashCode();
		}
		
		static CharRange()
		{
		}
	}
	
	// Диапазон вещественных
	public class RealRange
	{
		internal double l;
		
		internal double h;
		
		public 
		void InitRealRange(){}
		
		// Свойство. Нижняя граница диапазона
		public double Low
		{
			get
			{
				return l;
			}
		}
		
		// Свойство. Верхняя граница диапазона
		public double High
		{
			get
			{
				return h;
			}
		}
		
		// Конструктор с двумя параметрами. Принимает два вещественных значения - начало и конец диапазона и создает диапазон.
		public RealRange(double l, double h)
		{
			this.InitRealRange();
			this.l=l;
			this.h=h;
		}
		
		// Конструктор без параметров
		protected internal RealRange()
		{
			this.InitRealRange();
		}
		
		// Перекрывает стандартный метод для строкового распечатывания элементов объекта данного типа данных
		public override string ToString()
		{
			return String.Format("{0}..{1}", this.l, this.h);
		}
		
		// Предназначена для сравнения объектов на равенство
		public override bool Equals(Object o)
		{
			RealRange r=o as RealRange;
			// Bounds are compared with exact double equality, so ranges whose ends differ only by
			// rounding are unequal.
			return (r!=null) && (this.l==r.l) && (this.h==r.h);
		}
		
		// Предназначена для вычисления ХэШкода перед помещением в хэштаблицу
		public override int GetHashCode()
		{
			return this.l.GetHashCode() ^ this.h.GetHashCode();
		}
		
		static RealRange()
		{
		}
	}
	
	// Представление индекса
	public class SystemIndex
	{
		internal int val;
		
		/// <summary>
		/// Set only by the constructor; IsInverted exposes it read-only while IndexValue stays
		/// writable.
		/// </summary>
		internal bool inverted;
		
		public 
		void InitSystemIndex(){}
		
		// Свойство. Значение индекса
		public int IndexValue
		{
			get
			{
				return val;
			}
			set
			{
				val=value;
			}
		}
		
		// Свойство. true если обратный индекс, false - если прямой
		public bool IsInverted
		{
			get
			{
				return inverted;
			}
		}
		
		// Конструктор с двумя параметрами - значением и типом индекса
		public SystemIndex(int val, bool inverted)
		{
			this.InitSystemIndex();
			this.val=val;
			this.inverted=inverted;
		}
		
		// Конструктор без параметров
		protected internal SystemIndex()
		{
			this.InitSystemIndex();
		}
		
		static SystemIndex()
		{
		}
	}
}
