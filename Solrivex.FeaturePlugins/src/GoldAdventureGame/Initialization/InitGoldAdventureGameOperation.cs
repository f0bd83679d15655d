/*
 * Startup batch step for the gold adventure game that runs only when the service is enabled. Under
 * the batch command name "boardGame.getCurrentState" it awaits the service's Refresh and, if that
 * leaves a state, gets the inbox reward URL and starts loading its resource. The inbox count and
 * the view read that same URL through the same getter type, and a null or empty URL skips the
 * load.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.GoldAdventureGame.Inbox;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.InboxReward;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Initialization
{
    public class InitGoldAdventureGameOperation : BatchOperationBase
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IInboxRewardUrlGetter _inboxRewardUrlGetter;

        public InitGoldAdventureGameOperation(IOperationContext context,
            IGoldAdventureGameService goldAdventureGameService,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            GoldAdventureGameInboxRewardUrlGetter inboxRewardUrlGetter)
            : base(context)
        {
            _goldAdventureGameService = goldAdventureGameService;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            // Stored as the interface, but the constructor requires the concrete gold adventure
            // getter.
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        protected override async Task InternalExecute()
        {
            // Must finish first because the URL getter reads State, so the URL reflects refreshed
            // data.
            await _goldAdventureGameService.Refresh();

            if (_goldAdventureGameService.State != null)
            {
                var url = _inboxRewardUrlGetter.GetInboxRewardUrl();
                if (string.IsNullOrEmpty(url))
                    return;
                // The operation returns after starting the load and does not wait in this method
                // for it to finish.
                _inboxRewardResourceLoader.StartLoadingResource(url);
                return;
            }
        }

        public override string BatchCommandName => "boardGame.getCurrentState";

        /// <summary>
        /// When the feature is disabled the whole operation is skipped, including Refresh.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _goldAdventureGameService.Enabled;
        }
    }
}
