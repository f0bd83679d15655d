/*
 * Creates one SideBetInboxView per challenge state when the side-bet service is enabled, tagging
 * each view with that challenge's machine id. It returns null instead of an empty list when the
 * feature is off or there are no challenges.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.SideBet.Inbox
{
    public class SideBetInboxViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly ISideBetService _sideBetService;
        private readonly IViewFactory _viewFactory;

        public SideBetInboxViewConfiguration(ISideBetService sideBetService, IViewFactory viewFactory,
            ILobbyArenaHolder lobbyArenaHolder)
        {
            _sideBetService = sideBetService;
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// Contains no await, so it finishes synchronously and returns an already completed task.
        /// </summary>
        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (_sideBetService.Enabled)
            {
                var state = _sideBetService.State;
                if (state?.SideBetsChallengeStates?.States != null &&
                    state.SideBetsChallengeStates.States.Any())
                {
                    var views = new List<IInBoxItemView>();
                    foreach (var stateDto in state.SideBetsChallengeStates.States)
                    {
                        var itemView = _viewFactory.CreateView<SideBetInboxView>();
                        // Initialize runs before MachineId is set. SideBetInboxViewController
                        // reads MachineId in its constructor, so the id must already be present by
                        // the time a controller is created.
                        itemView.Initialize();
                        itemView.MachineId = stateDto.MachineId;
                        views.Add(itemView);
                    }

                    return views;
                }
            }

            // Returns null, not an empty list, both when the service is disabled and when State
            // has no challenge states.
            return null;
        }
    }
}
