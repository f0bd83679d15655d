/*
 * Attaches the Game181 sticky-icon behaviour to the game state machine and takes sticky positions
 * from the current spin response. Each hook wraps the state's existing EnterAction in a
 * SequenceAction, so the earlier behaviour runs first and the sticky step runs after it. On Init,
 * stickies are rebuilt from the response's current Positions and anticipation is then switched on
 * if any exist. On Stop, stickies come from PreviousPositions. EndFreeSpins removes them. Exited
 * and Entered events switch the anticipation node on after free-spin recovery and after the begin
 * popup, and off when free spins end.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.SlotGameExtensions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game181
{
    internal class Game181SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private Game181StickyComponent _stickyComponent;

        private System.Random _rnd = new System.Random();

        public Game181SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            // A hard cast, so the constructor throws InvalidCastException if the engine provider
            // holds any other engine type.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            // Game181StickyComponent must already be in the container, because every hook below
            // calls into it without a null check.
            _stickyComponent = Container.GetService<Game181StickyComponent>();
            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            _gameStateMachine.Init.EnterAction =
                new SequenceAction(_gameStateMachine.Init.EnterAction,
                    new LazyAction(() => _stickyComponent.CreateStickyIcons(GetRecoveryStickyIcons(), true)));

            // This assignment wraps the Init action built just above, so the StickyIcons check
            // runs in sequence after the recovery sticky step.
            _gameStateMachine.Init.EnterAction =
                new SequenceAction(_gameStateMachine.Init.EnterAction,
                    new LazyAction(() => {
                        if (_stickyComponent.StickyIcons.Any())
                        {
                            return new FuncIntervalAction(() => _stickyComponent.SwitchAnticipation(true), true);
                        }
                        return new EmptyIntervalAction();
                    }));

            _gameStateMachine.EndFreeSpins.EnterAction =
                new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction,
                    new LazyAction(() => _stickyComponent.RemoveStickyIcons()));

            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(_gameStateMachine.Stop.EnterAction,
                    new LazyAction(() => _stickyComponent.CreateStickyIcons(GetStickyIcons())));

            // Anticipation is switched on when recovery or the free-spins popup ends, and off on
            // entering EndFreeSpins, alongside the removal added to that state's enter action.
            _gameStateMachine.FreeSpinsRecovery.Exited += () => _stickyComponent.SwitchAnticipation(true);
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () => _stickyComponent.SwitchAnticipation(true);

            _gameStateMachine.EndFreeSpins.Entered += () => _stickyComponent.SwitchAnticipation(false);
        }

        private Game181StickyInfo GetStickyIcons()
        {
            // Returns null when no Sticky group has PreviousPositions. The First call below takes
            // the first Sticky group that has PreviousPositions.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Sticky" && g.PreviousPositions != null))
            {
                return null;
            }

            var stickyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "Sticky" && g.PreviousPositions != null);
            return new Game181StickyInfo(stickyGroup.PreviousPositions.Select(e => e.Value).ToList());
        }

        /// <summary>
        /// Differs from GetStickyIcons only in reading Positions instead of PreviousPositions. Init
        /// uses it to restore stickies after recovery. It returns null when no Sticky group has
        /// Positions.
        /// </summary>
        private Game181StickyInfo GetRecoveryStickyIcons()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Sticky" && g.Positions != null))
            {
                return null;
            }

            var stickyGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "Sticky" && g.Positions != null);
            // Only the first matching Sticky group is used, and its position entries are reduced
            // to their int Value.
            return new Game181StickyInfo(stickyGroup.Positions.Select(e => e.Value).ToList());
        }
    }
}
