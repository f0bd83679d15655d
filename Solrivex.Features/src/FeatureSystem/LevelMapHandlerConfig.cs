/*
 * Pairs a feature currency type with a handler operation type and its priority.
 */
using System;

namespace Solrivex.Features.FeatureSystem
{
	public class LevelMapHandlerConfig
	{
		public string FeatureCurrencyType { get; set; }
		public Type HandlerOperation { get; set; }
		public int Priority { get; set; }
	}
}
