/*
 * Shows the break-result popup after a piggy purchase, but only when the feature is enabled and
 * rewards were recorded. It reports the chips through the feature manager, starts a refresh, runs
 * the inbox popup as a child and awaits the refresh last.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
	public class XmasMagicPiggyPOPPOperation : AsyncOperationBase
	{
		private readonly IXmasMagicPiggyManager _manager;

		public XmasMagicPiggyPOPPOperation(IOperationContext context, IXmasMagicPiggyManager manager) : base(context)
		{
			_manager = manager;
		}

		protected override async Task InternalExecute()
		{
			if (!_manager.Enabled || _manager.PurchasedRewards.Count == 0) return;

			var args = new XmasMagicPiggyInboxBreakOperationArgs{CollectedChips = _manager.PurchasedRewards, LoyaltyPoints = _manager.PurchasedLoyaltyPoints};
			
			_manager.XmasMagicManager.CollectPiggyChips(_manager.PurchasedRewardChipsMap);
			// The refresh runs while the popup is open and is awaited only after the popup closes.
			var refreshTask = _manager.XmasMagicManager.Refresh();
			
			await Context.StartChildOperation<XmasMagicPiggyInboxBreakOperation>(args).ConfigureAwait(false);

			// Only the chip map is cleared here. PurchasedRewards stays until the next purchase
			// starts or a transaction fails.
			_manager.PurchasedRewardChipsMap.Clear();

			await refreshTask;
		}
	}
}
