/*
 * Carries a broken piggy bank's collected chips and its optional loyalty points.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Inbox
{
	public class HeadlinePiggyInboxBreakOperationArgs
	{
		public List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
		public double? LoyaltyPoints;
	}
}
