using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.HighRollerRoom;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.HighRollerRoom.UI;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby
{
    /// <summary>
    /// Login flow action that shows the High Roller congratulations popup while the room is open to
    /// the player and they have not entered it yet (the room marks its first entry in the stored
    /// properties). The popup's OK button opens the room.
    /// </summary>
    [FlowAction(HighRollerRoomConstants.Actions.ShowHighRollerAvailablePopupAction)]
    public class ShowHighRollerAvailablePopupAction : IFlowAction
    {
        private readonly IHighRollerManager _highRollerManager;
        private readonly IStoredProperties _storedProperties;

        public ShowHighRollerAvailablePopupAction(IHighRollerManager highRollerManager, IStoredProperties storedProperties)
        {
            _highRollerManager = highRollerManager;
            _storedProperties = storedProperties;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_highRollerManager.IsHighRollerRoomAvailable)
            {
                return;
            }

            if (!string.IsNullOrEmpty(_storedProperties.GetClientProperty(HighRollerRoomConstants.StoredProperties.IsHrrOpened, "")))
            {
                return;
            }

            await environment.Context.StartOperation<HighRollerCongratsOperation>().ConfigureAwait(false);
        }
    }
}
