/*
 * Runs after a piggy purchase when the manager is enabled and reports purchased rewards. It starts
 * a race refresh in parallel with the inbox break child operation and waits for the break to
 * finish. Only then does it clear the reward chip map, so the break sees the rewards. Last, it
 * awaits the refresh.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.UI;

internal class FantasticRaceBuyPiggyOperation : AsyncOperationBase
{
    private readonly IFantasticRaceManager _fantasticRaceManager;
    private readonly IFantasticRacePiggyManager _piggyManager;

    public FantasticRaceBuyPiggyOperation(
        IOperationContext context,
        IFantasticRaceManager fantasticRaceManager,
        IFantasticRacePiggyManager piggyManager) : base(context)
    {
        _fantasticRaceManager = fantasticRaceManager;
        _piggyManager = piggyManager;
    }

    protected override async Task InternalExecute()
    {
        // Nothing to break when the feature is off or no rewards were bought; the refresh is not
        // started in that case.
        if (!_piggyManager.Enabled || _piggyManager.PurchasedRewards.Count == 0)
        {
            return;
        }
        
        var args = new FantasticRacePiggyBreakOperationArgs
        {
            CollectedChips = _piggyManager.PurchasedRewards,
            LoyaltyPoints = _piggyManager.PurchasedLoyaltyPoints
        };

        // Started before the break so it runs while the break operation is shown; awaited only at
        // the end.
        Task refreshTask = _fantasticRaceManager.Refresh();

        await Context
            .StartChildOperation<FantasticRacePiggyInboxBreakOperation>(args)
            .ConfigureAwait(false);

        // Cleared only after the child operation completed, so the break args are read before the
        // map is emptied.
        _piggyManager.PurchasedRewardChipsMap.Clear();

        await refreshTask;
    }
}
