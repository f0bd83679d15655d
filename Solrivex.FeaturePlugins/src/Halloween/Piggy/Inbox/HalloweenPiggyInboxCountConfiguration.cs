/*
 * Inbox badge count for the piggy-bank offer. It is 0 when the piggy manager is disabled or the
 * Halloween state has no headline piggy-bank info (a null state included), and 1 otherwise.
 */
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
	internal class HalloweenPiggyInboxCountConfiguration : IFeatureInboxCountConfiguration
	{
		private readonly IHalloweenPiggyManager _piggyManager;

		public HalloweenPiggyInboxCountConfiguration(IHalloweenPiggyManager piggyManager)
		{
			_piggyManager = piggyManager;
		}

		public int Count
		{
			get
			{
				if (!_piggyManager.Enabled)
					return 0;

				var piggyBank = _piggyManager.HalloweenManager.State?.HeadlinePiggyBankInfo;
				return piggyBank == null ? 0 : 1;
			}
		}
	}
}
