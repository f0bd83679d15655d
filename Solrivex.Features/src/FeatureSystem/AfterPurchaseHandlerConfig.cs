/*
 * Holds an after-purchase handler operation type, its priority, a manager type, the feature extra
 * type and the purchase types to exclude.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.FeatureSystem
{
	public class AfterPurchaseHandlerConfig
	{
		public List<string> ExcludedPurchaseTypes { get; set; }
		
		public string FeatureExtraType { get; set; }
		public Type HandlerOperation { get; set; }
		public int Priority { get; set; }
		public Type ManagerType { get; set; }
	}
}
