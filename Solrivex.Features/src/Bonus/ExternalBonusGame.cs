/*
 * Places machine icons into the prize slots of a bonus scene once the player's selection has been
 * sent. SendToServer runs the base send first. When the scene is a minigame-engine scene, it
 * unwraps the scene's parent to the real node and passes both the selected and the not-selected
 * buttons of the external response through TryAddMachineIcon. Each button is matched to a machine
 * in the lobby through the lobby arena holder, and its 1x1 icon comes from the icon provider. If
 * any step finds nothing, that button is skipped and the scene is otherwise left as it is.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Bonus
{
    /// <inheritdoc/>
    public class ExternalBonusGame : BonusGame
    {
        #region Fields

        private readonly IGameIconProvider _iconProvider;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        #endregion Fields

        #region Constructors

        public ExternalBonusGame(IBonusScene bonusScene, IMiniGameService bonusService, BonusContext bonusContext, CancellationToken token,
                                 System.Action<ReelEngine.NetAPI.IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent,
                                 IGameIconProvider iconProvider,
                                 ILobbyArenaHolder lobbyArenaHolder,
                                 string gameType = null)
            : base(bonusScene, bonusService, bonusContext, token, updateBonusFinishPropertiesWithCurrent, gameType)
        {
            _iconProvider = iconProvider;
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        #endregion Constructors

        #region Public interface

        /// <inheritdoc />
        public override async Task SendToServer(SelectionArgs e)
        {
            // This is awaited before the icon pass, so PrepareBonusNode reads BonusResponse only
            // after the base send has finished.
            await base.SendToServer(e);
            if (BonusScene is MinigameEngine.BonusScene)
            {
                // Goes from the engine scene to its parent wrapper's Source node, which is
                // searched for the prize_N nodes.
                var bonusScene = ((BonusScene as MinigameEngine.BonusScene).Parent as NodeWrapper).Source;
                PrepareBonusNode(bonusScene);
            }
        }

        #endregion

        #region Non-Public interface

        private void PrepareBonusNode(Node bonusNode)
        {
            // A response that is not an external bonus response gives null from the cast, and then
            // no icons are added.
            IExternalBonusResponse response = BonusResponse as IExternalBonusResponse;
            if (response == null)
                return;

            // A null button list counts as zero, so its loop does not run. Selected and
            // not-selected buttons are treated the same, so revealed and unrevealed prizes both
            // get icons.
            for (int i = 0; i < (response.ServerResponse.Result.SelectedButtons?.Count ?? 0); i++)
            {
                TryAddMachineIcon(bonusNode, response.ServerResponse.Result.SelectedButtons[i]);
            }

            for (int i = 0; i < (response.ServerResponse.Result.NotSelectedButtons?.Count ?? 0); i++)
            {
                TryAddMachineIcon(bonusNode, response.ServerResponse.Result.NotSelectedButtons[i]);
            }
        }

        private void TryAddMachineIcon(Node bonusNode, MiniGameButtonDto button)
        {
            // Only these two button types carry a machine. Every other type returns before any
            // node lookup.
            if (button.Type != "machine_free_spins" && button.Type != "buy_feature_fs")
                return;

            // The prize node is found by the button index, for example Index 3 gives "prize_3".
            var prize = bonusNode.FindById<Node>($"prize_{button.Index}");

            // The machine comes from the machine_id entry in Params. Missing Params, a missing key
            // or an empty value all skip the button.
            MapEntryStringValue machine = button.Params?.FirstOrDefault(e => e.Key == "machine_id");
            if (machine == null || string.IsNullOrEmpty(machine.Value))
                return;

            Machine machineData = _lobbyArenaHolder.GetMachineById(machine.Value);
            if (machineData == null)
                return;

            // A machine that has no 1x1 icon adds nothing.
            Node iconPrefab = _iconProvider.TryGetIconNodeBySize(machineData, "1x1");
            if (iconPrefab == null)
                return;

            // The mask is removed before the icon is attached under the prize's MachineIconHolder
            // child.
            iconPrefab.RemoveMask();
            prize.FindById<Node>("MachineIconHolder").AddChild(iconPrefab);
        }

        #endregion
    }
}
