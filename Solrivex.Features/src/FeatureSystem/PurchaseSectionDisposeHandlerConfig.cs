/*
 * Holds a handler operation type and its priority, the feature extra type, and the purchase types
 * it allows.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.FeatureSystem
{
	public class PurchaseSectionDisposeHandlerConfig
	{
		public List<string> AllowedPurchaseTypes { get; set; }

		public string FeatureExtraType { get; set; }
		public Type HandlerOperation { get; set; }
		public int Priority { get; set; }
	}
}
