/*
 * Links game states to the Game158 collect, sticky and icon helpers. InitSubscriptions runs once
 * from the constructor. It puts DisableStickyIcon, CollectPrizesOnFreeSpins and RecoverStickyIcon
 * in front of the Stop, FreeSpins and FreeSpinsRecovery enter actions. It appends the two
 * stop-time collect steps after ShortWinLines and handles the exits of both free-spins popups. Any
 * missing enter action is replaced by a zero-length one, and each hook returns a zero-length
 * action when its case does not apply.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.Actions;
using ISlotGameEngineProvider = reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    class Game158SlotController : ResponseDependentGameComponentProvider
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly IGame158CollectController _collectController;
        private readonly IGame158StickyActivatorController _stickyController;
        private readonly Game158IconsHelperProvider _iconsController;
        private readonly SlotSession _slotSession;

        public Game158SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            _collectController = container.GetService<IGame158CollectController>();
            _stickyController = container.GetService<IGame158StickyActivatorController>();
            _iconsController = container.GetService<Game158IconsHelperProvider>();
            _slotSession = container.GetService<SlotSession>();

            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;

            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(DisableStickyIcon), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(CollectPrizesOnFreeSpins), _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0));
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(RecoverStickyIcon), _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
            // The two collect steps run in order after the existing win-line action: regular
            // collection first, then end-of-respin collection.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(CollectPrizesOnStop),
                new LazyAction(CollectPrizesOnRespinEnds));
            _gameStateMachine.EndFreeSpinsPopup.Exited += RecoverStickyIconOnEndFSPopup;
            _gameStateMachine.BeginFreeSpinsPopup.Exited += ReplaceIconsOnStartRespin;
        }

        private void RecoverStickyIconOnEndFSPopup()
        {
            // A null response or a null group list gives an empty sequence, so no sticky wild is
            // made.
            var rsSpecialGroups = CurrentResponse != null && CurrentResponse.SpecialSymbolGroups != null ? CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatorHoldPositions_restore" && s.SubType == "Activator")
                : Enumerable.Empty<SpecialSymbolGroup>();

            var rsGroup = rsSpecialGroups.FirstOrDefault();

            // Restores the hold after the end popup only when play continues in regular free
            // spins, placing icon 12 at the group's first position.
            if (rsGroup != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free")
                _stickyController.CreateStickyWild(rsGroup.FirstPosition, rsGroup.Positions, 12, true);

            // Runs whether or not a sticky wild was restored.
            _iconsController.ReplaceInvisibleEntities(new List<int> { 7, 8, 9, 10 });
        }

        private void ReplaceIconsOnStartRespin()
        {
            if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                _iconsController.ReplaceInvisibleEntities(new List<int>() { 13 });

                // Icons are blanked only when the respin round begins or is switched into. This
                // step relies on the response carrying a "RespinPositions" group for those events,
                // because its Positions are read directly.
                if (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                {
                    var rsSpecialGroups = GetSpecialSymbolsByMarker(CurrentResponse, "RespinPositions");
                    var rsGroup = rsSpecialGroups?.FirstOrDefault();

                    _iconsController.SetBlankIcons(rsGroup.Positions, 13, new List<int>() { 12, 32 });
                }
            }
        }

        private AbstractAction RecoverStickyIcon()
        {
            // Recovery first reapplies the respin icon replacement, then any stored hold; it
            // returns a zero-length action so the state flow continues at once.
            ReplaceIconsOnStartRespin();

            var rsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorHoldPositions_restore");
            var rsGroup = rsGroups?.FirstOrDefault();

            if (rsGroup != null && CurrentResponse.FreeSpinsInfo.Name == "free")
                _stickyController.CreateStickyWild(rsGroup.FirstPosition, rsGroup.Positions, 12, false);

            return new EmptyIntervalAction(0);
        }

        private AbstractAction DisableStickyIcon()
        {
            // A null group list counts as having no hold groups, so the sticky feature is
            // disabled.
            var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatorHoldPositions");

            if (specialSymbolGroups != null && specialSymbolGroups.Any())
                return new EmptyIntervalAction(0);

            return _stickyController.DisableFeature();
        }

        private AbstractAction CollectPrizesOnRespinEnds()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Count == 0)
                return new EmptyIntervalAction(0);

            // Collection runs only on a free-spins response whose round is "free" with event
            // "groupSwitched", "freeRespin" with event "finished", or some other round name. For
            // example, "freeRespin" with "added" is skipped.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" ||
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")))
                return new EmptyIntervalAction(0);

            return _collectController.CollectPrizesOnRespinEnd(_gameStateMachine.CurrentResponse);
        }

        private AbstractAction CollectPrizesOnStop()
        {
            // This is the case CollectPrizesOnFreeSpins handles on FreeSpins entry; the two
            // conditions are identical, so each response is collected by at most one of them.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                return new EmptyIntervalAction(0);

            return _collectController.CollectPrizes(_gameStateMachine.CurrentResponse);
        }

        private AbstractAction CollectPrizesOnFreeSpins()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                return _collectController.CollectPrizes(_gameStateMachine.CurrentResponse);

            return new EmptyIntervalAction(0);
        }
    }
}
