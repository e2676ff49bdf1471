/*
 * Wraps standard input reading so that each read first calls SendReadlnRequest while the shared
 * ReadlnSignalSended flag is false. The flag is cleared again once a line has been consumed.
 */
namespace __RedirectIOMode
{
	using PABCSystem;
	
	public class __ReadSignalOISystem : PABCSystem.IOStandardSystem
	{
		public 
		void InitReadSignal(){}
		
		public __ReadSignalOISystem()
		{
			this.InitReadSignal();
		}
		
		public override int peek()
		{
			// Peek makes the request but leaves LastReadSymbol alone, since nothing is consumed.
			if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended) 
				__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
			return base.peek();
		}
		
		public override char read_symbol()
		{
			if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended) 
				__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
			char res=base.read_symbol();
			// Only a '\n' right after '\r' counts as a line end here; a lone '\n' leaves the flag
			// set.
			if ((__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol == '\r')&&(res == '\n')) 
				__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
			__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol = res;
			return res;
		}
		
		public override string ReadLine()
		{
			if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended) 
				__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
			string s=base.ReadLine();
			__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
			// Because '\n' is recorded, a following '\n' from read_symbol is not taken as the end
			// of a CRLF pair.
			__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol = '\n';
			return s;
		}
		
		static __ReadSignalOISystem()
		{
		}
	}
}
