/*
 * Opens the side-bet main popup when the game operation's in-app parameters set open_side_bet to
 * true. SetGameOperation must run before CreateTask. CreateTask then checks the flag, the service
 * state and the allowed machine list, fetches tasks for the current total bet and game, and starts
 * SideBetMainPopupOperation as a child. Any failed check returns without effect.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.FeaturePlugins.SideBet.UI;
using Solrivex.Machines;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.FeaturePlugins.SideBet.Inapps
{
    internal class SideBetSlotStartHandler : ITaskFactory, IGameOperationDependent
    {
        private readonly ISideBetService _sideBetService;
        private Dictionary<string, object> _inAppParams;
        private GameOperation _gameOperation;

        public SideBetSlotStartHandler(ISideBetService sideBetService, IAppState appState)
        {
            _sideBetService = sideBetService;
        }

        public async Task CreateTask()
        {
            // The value must be a boxed bool: a string "true" throws InvalidCastException on the
            // cast, and a null value throws NullReferenceException.
            if (_inAppParams == null || !_inAppParams.TryGetValue("open_side_bet", out var isEnabledIn) || !(bool)isEnabledIn)
                return;

            if (!_sideBetService.Enabled || _sideBetService.State?.AllowedMachines == null || _gameOperation == null)
                return;

            var slotSession = _gameOperation.SlotServiceContainer.GetService<SlotSession>();
            if (!_sideBetService.State.AllowedMachines.Contains(slotSession.GameId))
                return;

            // A null result skips the popup; with ConfigureAwait(false), the child operation
            // starts on whatever context the fetch completed on.
            var res = await _sideBetService.GetTasks(slotSession.TotalBet, slotSession.GameId).ConfigureAwait(false);
            if (res == null)
                return;
            await _gameOperation.Context.StartChildOperation<SideBetMainPopupOperation>(res).ConfigureAwait(false);
        }

        /// <summary>
        /// Null clears both fields, after which CreateTask returns at its first check.
        /// </summary>
        public void SetGameOperation(GameOperation gameOperation)
        {
            _gameOperation = gameOperation;
            _inAppParams = gameOperation?.InAppParams;
        }
    }
}
