/*
 * Supplies the start and stop actions for spins on a machine with long icons. The spin provider
 * returns a WideIconsSpinAction for a regular spin and for any unlisted mode, and a RespinAction
 * for a re-spin. The stop provider walks a configured priority list of stop kinds and returns the
 * first kind that applies. Every stop action it builds takes the current response's view reels and
 * wins, plus the regular-spin stop delay.
 */
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl;
using reelengine.pcl.Actions;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions
{
    public class WideIconsSpinSlotActionProvider : SpinActionProvider
    {
        private readonly ServiceContainer _container;
        private List<IconDescr> _longIcons;

        public WideIconsSpinSlotActionProvider(ServiceContainer container, bool useSounds = true) : base(container,
            useSounds)
        {
            _container = container;
            // The cast assumes the game's parameters are ReelsSlotGameParams; any other type makes
            // construction throw InvalidCastException.
            _longIcons = ((ReelsSlotGameParams) container.GetService<ISlotGame>().GameParams).LongIcons;
        }

        public override AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                // A regular spin gets the wide-icon spin action, which receives the long-icon list
                // read in the constructor.
                case SpinMode.Spin:
                    return new WideIconsSpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                        _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds, _longIcons);
                case SpinMode.ReSpin:
                    return new RespinAction(_container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                        _config.FreeSpinConfig, _config.ReSpinConfig, _regularSpinSoundModel, _useSounds, true);
                default:
                    return new WideIconsSpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig,
                        _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds, _longIcons);
            }
        }
    }

    public class WideIconsStopSlotActionProvider : StopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// The order of this list decides which stop action is chosen; kinds after the first
        /// RegularStopAction are never considered.
        /// </summary>
        private readonly List<StopActionKind> _actionTypesPriority;
        private readonly List<IconDescr> _longIcons;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// The sound flags go to the base provider, whose fields the built stop actions read back.
        /// </summary>
        public WideIconsStopSlotActionProvider(ServiceContainer container,
            List<StopActionKind> actionTypesPriority, bool useSounds = true,
            bool stopReelsSoundImmediately = false) : base(container, useSounds, stopReelsSoundImmediately)
        {
            _container = container;
            _actionTypesPriority = actionTypesPriority;
            _longIcons = ((ReelsSlotGameParams) _container.GetService<ISlotGame>().GameParams).LongIcons;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// The plain StopAction is returned where the list names RegularStopAction, and when the
        /// list is empty or no kind before that applies.
        /// </summary>
        public override AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            // With [WideIconsStopAction, StopWithAnticipationAction], a response without wide
            // icons gets the anticipation stop. With [RegularStopAction, WideIconsStopAction], the
            // wide check is never reached.
            foreach (var action in _actionTypesPriority.TakeWhile(kind => kind != StopActionKind.RegularStopAction))
            {
                switch (action)
                {
                    case StopActionKind.WideIconsStopAction:
                        // Each view id is integer-divided by 100 and compared with the IconIndex
                        // of long icons wider than one cell: an id of 1203 becomes 12 and matches
                        // a long icon with index 12 and width 2.
                        if (_gameStateMachine.CurrentResponse.ViewReels
                            .SelectMany(r => r)
                            .Select(icon => icon / 100)
                            .Intersect(_longIcons
                                .Where(icon => icon.Width > 1)
                                .Select(icon => icon.IconIndex))
                            .Any())
                        {
                            return new WideIconsStopAction(
                                _reelsEngine,
                                _stateMachine.CurrentResponse.ViewReels,
                                _stateMachine.CurrentResponse.WinLines,
                                _stateMachine.CurrentResponse.WinPositions,
                                _config.RegularSpinConfig.SpinStopDelay,
                                _regularSpinSoundModel,
                                _useSounds,
                                _stopReelsSoundImmediately,
                                _longIcons
                            );
                        }

                        // With no wide icon in view, the switch ends and the loop moves on to the
                        // next kind in the list.
                        break;
                    case StopActionKind.StopWithAnticipationAction:
                        // This kind is returned without any condition, so nothing listed after it
                        // is reached.
                        return new StopWithAnticipationAction(
                            _container,
                            _stateMachine.CurrentResponse.ViewReels,
                            _stateMachine.CurrentResponse.WinLines,
                            _stateMachine.CurrentResponse.WinPositions,
                            _config.RegularSpinConfig.SpinStopDelay,
                            _regularSpinSoundModel,
                            _useSounds,
                            _stopReelsSoundImmediately);
                }
            }

            return new StopAction(_reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately
            );
        }
    }
}
