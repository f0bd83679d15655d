/*
 * Pairs a feature currency type with a handler operation type and an integer priority.
 */
using System;

namespace Solrivex.Features.FeatureSystem
{
	public class AfterCompensationHandlerConfig
	{
		public string FeatureCurrencyType { get; set; }
		public Type HandlerOperation { get; set; }
		public int Priority { get; set; }
	}
}
