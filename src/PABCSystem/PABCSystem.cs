namespace PABCSystem
{
	using System;
	using System.Collections.Generic;
	
	// Стандартные подпрограммы, которые вызывают модули программы
	public class PABCSystem
	{
		internal static System.Random rnd = new System.Random();
		
		public static int Abs(int x)
		{
			return Math.Abs(x);
		}
		
		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}
		
		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}
		
		// Случайное целое от 0 до n-1
		public static int Random(int n)
		{
			return rnd.Next(n);
		}
		
		// Символы от l до h по порядку; пусто, если l > h
		public static IEnumerable<char> Range(char l, char h)
		{
			for (int c = l; c <= h; c++)
				yield return (char)c;
		}
		
		// Стандартный ввод: чтение символов и строк из консоли
		public class IOStandardSystem
		{
			// Код следующего символа без его извлечения; -1 в конце ввода
			public virtual int peek()
			{
				return Console.In.Peek();
			}
			
			public virtual char read_symbol()
			{
				return (char)Console.In.Read();
			}
			
			public virtual string ReadLine()
			{
				return Console.In.ReadLine();
			}
		}
	}
}
