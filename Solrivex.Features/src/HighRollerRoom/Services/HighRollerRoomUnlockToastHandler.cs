/*
 * Decides on each level-up whether to run a one-action flow that shows the high roller room unlock
 * toast, and starts it at most once per handler instance. The decision combines a stored flag, a
 * client config switch, and the high roller manager's enabled state and minimum level.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Highroller.Dto;
using JetBrains.Annotations;

namespace Solrivex.Features.HighRollerRoom.Services
{
    [UsedImplicitly]
    public class HighRollerRoomUnlockToastHandler : IHighRollerRoomUnlockToastHandler
    {
        private readonly IClientProperties _clientProperties;
        private readonly IHighRollerManager _highRollerManager;
        private readonly IStoredProperties _storedProperties;
        private readonly IFlowCoordinator _flowCoordinator;
        /// <summary>
        /// In-memory guard only, so a new handler instance starts unset.
        /// </summary>
        private bool _hasShown;

        public HighRollerRoomUnlockToastHandler(IClientProperties clientProperties,
            IHighRollerManager highRollerManager,
            IStoredProperties storedProperties,
            IFlowCoordinator flowCoordinator)
        {
            _clientProperties = clientProperties;
            _highRollerManager = highRollerManager;
            _storedProperties = storedProperties;
            _flowCoordinator = flowCoordinator;
        }

        public async Task HandleLevelUp(int level)
        {
            if (_hasShown) return;

            if (!HasToBeHandled(level)) return;
            // Set before the await, so a level-up arriving while the flow runs stops at the first
            // check instead of starting the flow again.
            _hasShown = true;
            var flowDescription = new FlowDescription("show_high_roller_unlock_toast_action", new[]
            {
                new FlowActionDescription("show_high_roller_unlock_toast_action"),
            });
            await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
        }

        private bool HasToBeHandled(int level)
        {
            if (IsUnlockToastShown()) return false;
            // Defaults to true, so the toast stays enabled unless client config turns it off.
            if (!_clientProperties.Get("features.highRollerRoom.unlockToastHasToBeShown", true))
            {
                return false;
            }

            HighRollerConfigResponse response = _highRollerManager.State;
            if (!_highRollerManager.Enabled || response == null) return false;
            // A MinLevel of 0 or less is rejected. The level must then equal MinLevel exactly:
            // with MinLevel 10, reaching level 10 passes, but a jump from 9 to 11 never shows the
            // toast.
            if (!(response.MinLevel > 0)) return false;
            return level == response.MinLevel && !_highRollerManager.IsHighRollerRoomAvailableWithoutLevel;
        }
        
        private bool IsUnlockToastShown()
        {
            return _storedProperties.GetClientProperty("features.highRollerRoom.HighRollerRoomUnlockTooltipDuration.ms", false);
        }
    }
}
