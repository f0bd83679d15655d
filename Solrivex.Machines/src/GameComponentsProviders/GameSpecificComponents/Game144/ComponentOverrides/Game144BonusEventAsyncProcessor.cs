/*
 * Runs this game's work at the points of the bonus-game lifecycle, and only the step just before
 * the bonus closes does anything. If the bonus response carries free-spins info, that step starts
 * the free-spins popup and the icon replacement at the same time. It returns a task that completes
 * once both have finished. Every other hook, and the case with no free-spins info, returns a task
 * that is already complete. The constructor resolves all of its collaborators from the service
 * container in one pass, so those services must be registered before this processor is built.
 */
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    public class Game144BonusEventAsyncProcessor : ResponseDependentGameComponentProvider, IBonusExternalEventAsyncProcessor
    {
        private readonly Game144StartFreeSpinsController _startFreeSpinsPopupView;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        readonly ServiceContainer _container;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IGameConfig _gameConfig;

        public Game144BonusEventAsyncProcessor(ServiceContainer container) : base(container)
        {
            _container = container;
            _startFreeSpinsPopupView = container.GetService<Game144StartFreeSpinsPopupProvider>().Controller;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // This uses an `as` cast, so if the registered icon provider is not multi-scene the
            // field is null, and it is passed on unchanged to the icon replacement.
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
        }

        public Task ProcessActionsBeforeWin(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public Task ProcessActionsAfterBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            if (bonusResponse.FreeSpinsInfo != null)
            {
                // A missing FreeSpinsAdded count becomes 0. The popup key is the prefix plus the
                // free-spins name, so a name of "respins" gives "freespins_respins".
                var popupTask = _startFreeSpinsPopupView.ShowPopupAsync(bonusResponse.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault(), "freespins_" + bonusResponse.FreeSpinsInfo.Name);
                var boostIconsTask = Game144Constants.ReplaceIconsOnEndFSPopup(bonusResponse.FreeSpinsInfo, _gameConfig, _reelEngine, _iconResourceProvider, true);
                // Both tasks are already running at this point. WhenAll only joins them, so the
                // bonus closes after both the popup and the icon swap have finished.
                return Task.WhenAll(popupTask, boostIconsTask);
            }
            return Task.FromResult(true);
        }

        public Task ProcessActionsBeforeBonusUpdate(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }
    }
}
