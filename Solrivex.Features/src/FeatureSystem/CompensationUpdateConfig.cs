/*
 * Configures a compensation update: the feature currency type, the operation type that applies it,
 * a function that builds a flow action from a compensation DTO, and a flag for refreshing the
 * lobby scroll.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.FeatureSystem
{
	public class CompensationUpdateConfig
	{
		public string FeatureCurrencyType { get; set; }
		public Type UpdateOperation { get; set; }

		public Func<SimpleCompensationDTO, FlowActionDescription> InboxRedirectActionGenerator { get; set; }
		public bool RefreshLobbyScroll { get; set; }
		/// <summary>
		/// For additional compensations, such as lobby extras
		/// </summary>
		public List<string> AdditionalCurrencyTypes { get; set; }
	}
}
