/*
 * Registers challenges as an inbox collectible source that is always enabled. When new
 * collectibles arrive, it returns a notification whose callback creates the challenge inbox view
 * and shows it as a custom tooltip on the top buttons; an empty list yields null instead.
 */
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Features.Common;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Network.Api.Common.Dto;
using System.Threading.Tasks;

namespace Solrivex.Features.Challenges.UI
{
    public class ChallengesCollectibleSource : IInboxCollectibleSource, IInboxCollectibleHandler
    {

        private readonly IViewFactory _viewFactory;
        
        public ChallengesCollectibleSource(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
        }

        public string SourceName => "challenges";

        public bool IsEnabled()
        {
            return true;
        }

        public async Task<CollectiblesNotification> ProcessCollectibles(List<SimpleCompensationDTO> newCollectibles)
        {
            if (newCollectibles.Count > 0)
            {
                return new CollectiblesNotification(ShowInboxCollectibles);
            }

            return null;
        }

        /// <summary>
        /// Shows the view through its Modes layer, with the show and hide mode names passed as
        /// strings.
        /// </summary>
        private Task ShowInboxCollectibles(ITopButtonsProvider topButtonsProvider, List<SimpleCompensationDTO> collectibles)
        {
            var inbox = _viewFactory.CreateView<Challenge_panelChallengeInboxViewBase>();
            return topButtonsProvider.TopButtons.ShowCustomInboxTooltip(inbox, "Modes", "show", "hide");
        }
    }
}
