/*
 * Shows the high roller room welcome tooltip once per user, as the flow action
 * "show_high_roller_welcome_tooltip". It returns early unless the room is available or the user's
 * HrrAccessOpen is true. A non-empty stored property means the tooltip was already shown.
 * Otherwise the flag is saved and then the lobby controller from the environment shows the
 * tooltip.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.HighRollerRoom.Services;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby
{
    [FlowAction("show_high_roller_welcome_tooltip")]
    public class HighRollerWelcomeTooltipAction : IFlowAction
    {
        private readonly IStoredProperties _storedProperties;
        private readonly IHighRollerManager _highRollerManager;
        private readonly IUserInfoHolder _userInfoHolder;

        public HighRollerWelcomeTooltipAction(IStoredProperties storedProperties, IHighRollerManager highRollerManager, IUserInfoHolder userInfoHolder)
        {
            _storedProperties = storedProperties;
            _highRollerManager = highRollerManager;
            _userInfoHolder = userInfoHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Skips only when both checks fail, and a null HrrAccessOpen counts as no access.
            if (!_highRollerManager.IsRoomAvailableByHrrAccessOpen && _userInfoHolder.User.HrrAccessOpen != true)
            {
                return;
            }

            var isWelcomeTooltipShownVal = _storedProperties.GetClientProperty("highRollerRoom.isWelcomeTooltipShown", "");
            // Any non-empty value counts as already shown, not only "true".
            if (!string.IsNullOrEmpty(isWelcomeTooltipShownVal))
                return;

            // The flag is saved before the tooltip is shown, so later executions skip even if
            // showing does not complete.
            await _storedProperties.SavePropertySafe("highRollerRoom.isWelcomeTooltipShown", "true", BelongsTo.User).ConfigureAwait(false);
            environment.Provide<ILobbyController>().ShowWelcomeTooltip();
        }
    }
}
