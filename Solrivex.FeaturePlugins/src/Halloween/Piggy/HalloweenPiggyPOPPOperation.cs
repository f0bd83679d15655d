/*
 * Shows the inbox break popup for rewards from a completed piggy purchase, and does nothing when
 * the feature is off or no rewards are pending. It passes the chip map to CollectPiggyChips and
 * starts a refresh. The break popup runs while the refresh proceeds; afterwards the chip map is
 * cleared and the refresh is awaited.
 */
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using System.Threading.Tasks;
    using Common.Operations;
    using Inbox;

    public class HalloweenPiggyPOPPOperation : AsyncOperationBase
    {
        private readonly IHalloweenPiggyManager _manager;

        public HalloweenPiggyPOPPOperation(IOperationContext context, IHalloweenPiggyManager manager) : base(context)
        {
            _manager = manager;
        }

        protected override async Task InternalExecute()
        {
            if (!_manager.Enabled || _manager.PurchasedRewards.Count == 0)
                return;
            
            // CollectedChips holds the manager's own reward list, not a copy.
            var args = new HalloweenPiggyInboxBreakOperationArgs
            {
                CollectedChips = _manager.PurchasedRewards,
                LoyaltyPoints = _manager.PurchasedLoyaltyPoints
            };

            _manager.HalloweenManager.CollectPiggyChips(_manager.PurchasedRewardChipsMap);

            var refreshTask = _manager.HalloweenManager.Refresh();
            await Context.StartChildOperation<HalloweenPiggyInboxBreakOperation>(args).ConfigureAwait(false);

            _manager.PurchasedRewardChipsMap.Clear();
            await refreshTask;
        }
    }
}
