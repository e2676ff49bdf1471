namespace DFSUnit
{
	using PABCSystem;
	using AlgorithmUnit;
	
	public class DFSCell
	{
		public Point coords;
		
		/// <summary>
		/// Step count from the start cell for the depth-first walk, with from recording the cell it
		/// was reached from.
		/// </summary>
		public int distance;
		
		public Point from;
		
		public 
		void InitDFSCell()
		{
			this.coords.InitPoint();
			this.from.InitPoint();
		}
		
		public DFSCell()
		{
			this.InitDFSCell();
		}
		
		static DFSCell()
		{
		}
	}
}
