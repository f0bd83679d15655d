/*
 * Collects, without asking the player, each held compensation that may fire on login and pays out
 * in a currency some feature marks for auto-collection. Feature settings are read first, then the
 * compensation holder's list is filtered against them, and each match runs as a child
 * collect-and-show operation. The inbox is displayed afterwards only if at least one compensation
 * matched.
 */
namespace Solrivex.Features.Compensations.UI
{
    #region Imports

    using System.Linq;
    using System.Threading.Tasks;
    using Solrivex.Common.Operations;
    using FeatureSystem;
    using MetroLog;
    using Services;

    #endregion

    public class AutoCollectCompensationsSilentOperation : AsyncOperationBase
    {
        public const string OnLoginTrigger = "on_login";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AutoCollectCompensationsSilentOperation>();

        private readonly IFeatureFactory _featureFactory;
        private readonly Services.ICompensationHolder _compensationHolder;
        private readonly Common.ITopButtonsProvider _topButtonsProvider;

        public AutoCollectCompensationsSilentOperation(IOperationContext context, IFeatureFactory featureFactory, Services.ICompensationHolder compensationHolder, Common.ITopButtonsProvider topButtonsProvider)
            : base(context)
        {
            _featureFactory = featureFactory;
            _compensationHolder = compensationHolder;
            _topButtonsProvider = topButtonsProvider;
        }

        protected override async Task InternalExecute()
        {
            // Features whose AutoCollectCompensationTypes is null are skipped. The rest are
            // flattened into one array, so a type listed by two features appears twice, which the
            // Intersect below ignores.
            var autoCollectCompensationTypes = _featureFactory.GetFeatures()
                .Where(feature => feature.AutoCollectCompensationTypes != null)
                .SelectMany(feature => feature.AutoCollectCompensationTypes).ToArray();
            // A compensation qualifies when it has no trigger params or has one whose action type
            // is OnLoginTrigger, and when at least one gift currency is in the auto-collect set.
            // For example, gifts in Coins and FreeSpins against a set holding only FreeSpins still
            // qualify.
            var compensationsToCollect = _compensationHolder.GetCompensations().Where(compensation => (compensation.TriggerParams == null || compensation.TriggerParams.Any(param => param.ActionType==OnLoginTrigger)) && compensation.Gifts.Select(gift=>gift.CurrencyType).Intersect(autoCollectCompensationTypes).Any()).ToArray();
            foreach (var compensation in compensationsToCollect)
            {
                // Each child is awaited before the next one starts, so collections run one at a
                // time in the holder's order.
                await Context.StartChildOperation<CompensationCollectAndShowOperation>(compensation, true).ConfigureAwait(false);
            }

            if (compensationsToCollect.Any())
            {
                // If TopButtons is null, nothing is displayed and no error is raised.
                _topButtonsProvider.TopButtons?.DisplayInbox();
            }
        }
    }
}
