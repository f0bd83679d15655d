/*
 * Controller for the lobby tutorial popup. On initialize it hides both spinners and wires the
 * view's icon button to ResumeGameTutorial. On start it reports that the tutorial started with its
 * step list, loads a 1x2 icon for the chosen machine into the view, and plays the view's modes
 * show. Pressing the icon completes the operation with a flow that starts that machine from
 * "Profile", and stopping reports completion. GetMachineForOpening is called both to build the
 * icon and to open the machine, so the two use the same selection rule but are computed
 * separately.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Features.Common.Util;
using System.Linq;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.GabyTutorial.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Input;
using Solrivex.Common.Util;
using Pulse.Scene;
using Pulse.Content;

namespace Solrivex.FeaturePlugins.GabyTutorial.UI
{
    public class GabyTutorialController : OperationControllerBase<GabyTutorialOperation, GabyTutorialView>
    {
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IContextHolder _contextHolder;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IMachineManager _machineManager;
        private readonly IGabyTutorialClientEvents _gabyTutorialClientEvents;

        public GabyTutorialController(
            GabyTutorialView view,
            GabyTutorialOperation operation,
            IUserInfoHolder userInfoHolder,
            IContextHolder contextHolder,
            IGameIconProvider gameIconProvider,
            ILobbyArenaHolder lobbyArenaHolder,
            IMachineManager machineManager,
            IGabyTutorialClientEvents gabyTutorialClientEvents
            ) : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _contextHolder = contextHolder;
            _gameIconProvider = gameIconProvider;
            _lobbyArenaHolder = lobbyArenaHolder;
            _machineManager = machineManager;
            _gabyTutorialClientEvents = gabyTutorialClientEvents;
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GabyTutorialController>();

        protected override void OnInitialize()
        {
            base.OnInitialize();
            Operation.Context.ViewContext.HideSpinner();
            _contextHolder.RootContext.ViewContext.HideSpinner();

            // Both attach and detach delegates are passed so the click handler can be removed as
            // well as added.
            SetupActionEventHandler(addAction => View.iconBtnClicked += addAction, removeAction => View.iconBtnClicked -= removeAction, ResumeGameTutorial);
        }

        private void ResumeGameTutorial()
        {
            // The button is disabled before completing so further taps do not run this handler
            // again.
            View.IconBtn.IsTouchable = false;
            var machine = GetMachineForOpening();

            Operation.Complete(new FlowDescription("Profile",
                new FlowActionDescription("StartMachineSyncAction", null, machine.Id)));
        }

        protected override void OnStop()
        {
            base.OnStop();
            // string.Join uses the enum names, e.g. "Steps: Spin,Bet".
            _gabyTutorialClientEvents.LobbyTutorial(GabyTutorialLobbyEventValue.Completed, $"Steps: {string.Join(",", Operation.Steps)}");
        }

        protected override async Task OnStartAsync()
        {
            _gabyTutorialClientEvents.LobbyTutorial(GabyTutorialLobbyEventValue.Started, $"Steps: {string.Join(",", Operation.Steps)}");
            await SetupGame().ConfigureAwait(false);
            View.Modes_show();
        }

        private async Task SetupGame()
        {
            var machine = GetMachineForOpening();

            var iconNode = await _gameIconProvider.GetIconNodeBySize(machine, "1x2", true).ConfigureAwait(false);
            // The icon is initialized on the current context, but attaching it to the view is
            // marshalled to the game.
            iconNode.Initialize();
            ContextMarshaller.MarshalAsync(View.Game, () => View.IconHolder.AddChild(iconNode));
        }

        private Machine GetMachineForOpening()
        {
            // Precompiled ids have every "game" removed to get lobby ids (e.g. "game12" becomes
            // "12"); unknown ids are dropped, the rest sorted by position, and the first one the
            // user's level unlocks and that is not coming soon, in maintenance or needing an
            // update is chosen.
            var machine = _machineManager.PrecompiledGames != null && _machineManager.PrecompiledGames.Any() ?
                _machineManager.PrecompiledGames.Select(id => _lobbyArenaHolder.GetMachineById(id.Replace($@"game", "")))
                    .Where(m => m != null)
                    .OrderBy(m => m.Position)
                    .Where(m => (m.AvailableFromLevel <= _userInfoHolder.User.Level && !m.IsComingSoon() && !m.IsMaintenance() && !m.IsUpdateRequired()))
                    .FirstOrDefault() : null;
            if (machine == null)
            {
                // Fixed fallback machine id used when the list is null, empty or nothing
                // qualifies.
                machine = _lobbyArenaHolder.GetMachineById("114");
            }

            return machine;
        }
    }
}
