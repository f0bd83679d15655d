/*
 * Three flow actions, each bound to a flow by the name in its FlowAction attribute. The start and
 * end popup actions fetch the manager's current model and start the matching operation with it,
 * doing nothing when there is no model. The last-played-machine action picks a machine id from the
 * local profile. It falls back to the lowest-positioned game in the lobby's default room, or to a
 * fixed id. It then stores a "StartMachine" description for the flow to read through
 * GetNextActionDescription, so Execute must finish before that call.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI;
using MetroLog;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Actions
{
    [FlowAction("free_spins_level_up.start_popup")]
    public class FreeSpinsLevelUpStartPopupAction : IFlowAction
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;

        public FreeSpinsLevelUpStartPopupAction(IFreeSpinsLevelUpManager featureManager)
        {
            _featureManager = featureManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var model = _featureManager.GetModel();
            // With no model the action completes at once and no operation starts.
            if (model == null) return;

            await environment.Context.StartOperation<FreeSpinsLevelUpStartOperation>(model).ConfigureAwait(false);
        }
    }
    
    [FlowAction("free_spins_level_up.start_last_played_machine_action")]
    public class FreeSpinsLevelUpStartLastPlayedMachineAction : IFlowAction, INextActionDescriptionProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FreeSpinsLevelUpEndOperation>();
        /// <summary>
        /// Fallback id used when there is no default room or the room has no games.
        /// </summary>
        private const string DefaultMachineId = "114";

        private readonly IProfileService _profileService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IMachineManager _machineManager;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Null until Execute completes; each Execute overwrites it.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public FreeSpinsLevelUpStartLastPlayedMachineAction(IProfileService profileService, ILobbyArenaHolder lobbyArenaHolder, IMachineManager machineManager, IUserInfoHolder userInfoHolder)
        {
            _profileService = profileService;
            _lobbyArenaHolder = lobbyArenaHolder;
            _machineManager = machineManager;
            _userInfoHolder = userInfoHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var localUserProfile = await _profileService.GetLocalUserProfile().ConfigureAwait(false);
            // A missing LastPlayedMachineId becomes -1 and then the string "-1", which acts as the
            // "none" sentinel. For example, null gives "-1" and a lobby lookup, while 57 gives
            // "57".
            var lastPlayerMachineId = localUserProfile.LastPlayedMachineId.GetValueOrDefault(-1).ToString();

            if (lastPlayerMachineId == "-1")
            {
                lastPlayerMachineId = GetFirstSlotIdInLobby();
            }

            var machine = _lobbyArenaHolder.GetMachineById(lastPlayerMachineId);
            
            // The stored id comes from the looked-up machine itself, not from the string used to
            // find it.
            _nextActionDescription = new FlowActionDescription("StartMachine", null, machine.Id);
        }

        private string GetFirstSlotIdInLobby()
        {
            var room = _lobbyArenaHolder.GetDefaultRoom();
            if (room == null)
            {
                Log.Error("default room is null");
                return DefaultMachineId;
            }
            
            // OrderBy is a stable ascending sort, so positions 3, 1, 2 yield the game at position
            // 1; ties keep the room's own order.
            var sortedMachines = room.Games.OrderBy(m => m.Position);
            var firstMachine = sortedMachines.FirstOrDefault();
            return firstMachine == null ? DefaultMachineId : firstMachine.Id;
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }

    [FlowAction("free_spins_level_up.end_popup")]
    public class FreeSpinsLevelUpEndPopupAction : IFlowAction
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;

        public FreeSpinsLevelUpEndPopupAction(IFreeSpinsLevelUpManager featureManager)
        {
            _featureManager = featureManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var model = _featureManager.GetModel();
            // With no model the action completes at once and the end operation is not started.
            if (model == null) return;

            await environment.Context.StartOperation<FreeSpinsLevelUpEndOperation>(model).ConfigureAwait(false);
        }
    }
}
