/*
 * Holds an update operation type, the feature extra type, additional extra types, and a SyncUpdate
 * flag that defaults to false.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.FeatureSystem
{
	public class PurchaseUpdateConfig
	{
		public List<string> AdditionalExtraTypes { get; set; }

		public Type UpdateOperation { get; set; }

		public bool SyncUpdate { get; set; } = false;

		public string FeatureExtraType { get; set; }
	}
}
