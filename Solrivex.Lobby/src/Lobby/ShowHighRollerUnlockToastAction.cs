using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.HighRollerRoom;
using Solrivex.Features.HighRollerRoom.UI;
using Solrivex.Features.Toasts;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby
{
    /// <summary>
    /// Shows the High Roller unlock toast (started by the unlock toast handler on the level-up that
    /// reaches the room's minimum level) for the configured duration, and stores that it was shown.
    /// </summary>
    [FlowAction(HighRollerRoomConstants.Actions.ShowHighRollerUnlockToastAction)]
    public class ShowHighRollerUnlockToastAction : IFlowAction
    {
        private readonly IToastShower _toastShower;
        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;

        public ShowHighRollerUnlockToastAction(IToastShower toastShower, IClientProperties clientProperties, IStoredProperties storedProperties)
        {
            _toastShower = toastShower;
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var duration = _clientProperties.Get(HighRollerRoomConstants.ClientProperties.HighRollerRoomUnlockTooltipDuration, 3000);
            _toastShower.QueryToast(new HighRollerRoomUnlockToast(duration));
            await _storedProperties.SavePropertySafe(HighRollerRoomConstants.StoredProperties.IsUnlockToastShown, "true", BelongsTo.User).ConfigureAwait(false);
        }
    }
}
