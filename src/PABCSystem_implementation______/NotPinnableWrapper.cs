/*
 * Declares a type-set field that each thread sees separately; creating an instance does nothing
 * else.
 */
namespace PABCSystem_implementation______
{
	using System;
	using System.Collections.Generic;
	
	public class NotPinnableWrapper
	{
		[ThreadStaticAttribute]
		
		internal static HashSet<Type> notPinnableTypes;
		
		public 
		void InitWrapper(){}
		
		public NotPinnableWrapper()
		{
			this.InitWrapper();
		}
		
		static NotPinnableWrapper()
		{
		}
	}
}
