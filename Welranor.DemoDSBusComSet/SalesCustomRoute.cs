using System;
using Welranor.Framework.ServiceContainer;

namespace Welranor.DemoDSBusComSet
{
	//mapping connectionplan per assembly
	public class SalesCustomRoute : CustomRoute
	{
		
		public SalesCustomRoute()
		{
			
		}

		/// <summary>
		/// A method starting with "Welranor" goes to CONNPLAN1, and all others keep the default
		/// plan. The match is case-sensitive.
		/// </summary>
		public override string ProvideCustomRoute(string defaultConnectionPlanId, string method, string srrtp)
		{
			if(method.StartsWith("Welranor"))
			{
				return "CONNPLAN1";
			}else
			{
				return defaultConnectionPlanId;
			}
		
		}
	
	}
}
