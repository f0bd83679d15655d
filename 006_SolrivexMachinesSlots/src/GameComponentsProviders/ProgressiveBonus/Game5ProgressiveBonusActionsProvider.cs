using Pulse;
using Pulse.Events;
using Pulse.Vector;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

using ReelEngine.Actions;
using Pulse.Anim;
using Pulse.GameEngine.NodeEngine;
using Pulse.Sound;
using Solrivex.Machines.Slots.Animations;
using System.Runtime.CompilerServices;
using Pulse.Common;
using Pulse.Fsm;
using Pulse.Services;
using Pulse.Unity;

using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponentsProviders.Animation;
using ReelEngine.GameComponentsProviders.Prefabs;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Notifications;

using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.DataService;
using Solrivex.Network.PocketCasinoServices.RPC.CommonServiceResponses;
using Solrivex.Platform;
using Solrivex.Platform.GameModelsProviders;
using Solrivex.Platform.ModelLegacy;
using Solrivex.Platform.ModelLegacy.ClientController;
using Solrivex.Platform.ModelLegacy.GameController;
using Solrivex.Platform.Network;
using Solrivex.Platform.Network.PocketCasinoServices.RPC.OutcomeServiceResponses;
using Solrivex.Shared.Logging;
using Solrivex.Shared.Logging.CrashReport;

using MetroLog;

using NodeEngine;
using NodeEngine.GameComponentsProviders.Animation;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    /// <summary>
    /// Uses all base behaviour, passing the same fixed 500 and false as the other game providers.
    /// </summary>
    public class Game5ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        #region implemented members
        public Game5ProgressiveBonusActionsProvider( ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName )
            :base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false)
        {
        }
        #endregion
    }
}
