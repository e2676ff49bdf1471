namespace DFSUnit
{
	using PABCSystem;
	using AlgorithmUnit;
	
	public class DFSCell
	{
		public Point coords;
		
		/// <summary>
		/// Cost from the start cell along the depth-first walk, 10 a straight step and 14 a diagonal
		/// one, with from recording the cell it was reached from.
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
