namespace __RedirectIOMode_implementation______
{
	using System;
	
	// Сигнал о запросе строки ввода для программы, которая подаёт ввод этой
	public static class __RedirectIOMode_implementation______
	{
		// Запрос уже отправлен, а строка ещё не дочитана
		public static bool ReadlnSignalSended;
		
		public static char LastReadSymbol;
		
		// Выводит строку запроса и сбрасывает буфер вывода
		public static void SendReadlnRequest()
		{
			Console.Out.WriteLine("[readln]");
			Console.Out.Flush();
			ReadlnSignalSended = true;
		}
	}
}
