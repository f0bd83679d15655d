/*
 * Runs a wild-spreading animation after the reels stop and after each collapse step ends, but only
 * when the spin response holds a special symbol group whose type equals the marker. The
 * constructor adds a lazily built action to the Stop and EndCollapseState enter actions, so the
 * response is read only when a state is entered. Both builders find the matching group and pass it
 * to BuildSuspendingAction. That method animates the source icon at the group's first previous
 * position, then at each target position swaps in the wild icon, plays "to_wild" on the old icon
 * and removes it. Draw orders are raised while this plays, and the source icon's draw order is set
 * again at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class AnimationGameSuspendingWildProvider : GameComponentProvider
    {
        /// <summary>
        /// Added to the source icon's own draw order plus its position so it renders above nearby
        /// icons while it animates; for example, draw order 5 at position 3 becomes 5 + 100 + 3 =
        /// 108.
        /// </summary>
        private const int AnimationSuspendingDrawOrder = 100;
        
        private readonly AnimationBasedGameEngine.AnimationBasedGameEngine _gameEngine;
        private readonly int _suspendingWildIconId;
        private readonly string _suspendingWildAnimName;
        private readonly string _wildSoundInstance;
        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly DynamicDrawOrdersProvider _dynamicDrawOrdersProvider;
        private readonly ISoundInstance _wildAppearSound;

        /// <summary>
        /// When wildAppearSound is null or empty, _wildAppearSound stays null and
        /// BuildSuspendingAction skips the appear-sound step.
        /// </summary>
        public AnimationGameSuspendingWildProvider(ServiceContainer container, string marker, int suspendingWildIconId, string suspendingWildAnimName, string wildSoundInstance, string wildAppearSound = null /*Sound of appear of wild icon if we suspend whole column*/) : base(container)
        {
            var gamestateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _dynamicDrawOrdersProvider = container.GetService<DynamicDrawOrdersProvider>();
            _suspendingWildIconId = suspendingWildIconId;
            _suspendingWildAnimName = suspendingWildAnimName;
            _wildSoundInstance = wildSoundInstance;
            if (!string.IsNullOrEmpty(wildAppearSound))
            {
                _wildAppearSound = _reelsSoundModel.GetSoundInstance(wildAppearSound);
            }

            // The direct cast requires the registered engine to be an AnimationBasedGameEngine;
            // any other engine type throws InvalidCastException here, during construction.
            _gameEngine = (AnimationBasedGameEngine.AnimationBasedGameEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;


            // The new step runs after any existing Stop enter action, with a zero-length
            // placeholder when there is none. LazyAction builds the step only when it runs, so
            // CurrentResponse belongs to the spin being stopped.
            gamestateMachine.Stop.EnterAction = new SequenceAction(
                gamestateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => BuildOnStopSuspendingAction(gamestateMachine.CurrentResponse, marker))
            );

            // The previous enter action is kept in a local before the property is replaced, so the
            // new sequence wraps it instead of itself.
            var endCollapseEnterAction = gamestateMachine.EndCollapseState.EnterAction;
            gamestateMachine.EndCollapseState.EnterAction = new SequenceAction(
                endCollapseEnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(()=> BuildOnEndCollapseSuspendingAction(gamestateMachine.CurrentResponse, marker))
            );
        }

        private AbstractAction BuildOnStopSuspendingAction(ISpinResponse response, string marker)
        {
            // A null SpecialSymbolGroups or no match gives a null symbol, which becomes a
            // zero-length action. Only the first matching group is used.
            var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == marker);

            return symbol != null ? BuildSuspendingAction(symbol) : new EmptyIntervalAction(0);
        }

        private AbstractAction BuildOnEndCollapseSuspendingAction(ISpinResponse response, string marker)
        {
            // CollapsingCounter - 1 selects the group for the collapse step that just ended; a
            // counter of 2 reads Groups[1]. A counter of 0, or additional data of another type,
            // gives a zero-length action.
            var additionalData = response.AdditionalData as InternalCollapsingSpecGroup;
            if (additionalData != null && additionalData.CollapsingCounter > 0)
            {
                var symbol = additionalData.Groups[additionalData.CollapsingCounter - 1].SpecialSymbolGroups?.FirstOrDefault(p => p.Type == marker);
                if (symbol != null)
                {
                    return BuildSuspendingAction(symbol);
                }
            }
            return new EmptyIntervalAction(0);
        }

        private AbstractAction BuildSuspendingAction(SpecialSymbolGroup symbol)
        {
            // The logo switch happens when the action is built, before any animation plays.
            ShowLogoUnderIcons();
            var suspendingWildActions = new List<AbstractAction>();

            AbstractAction action;
            if (symbol != null && symbol.Positions != null)
            {
                var suspendPosition = symbol.PreviousPositions.FirstOrDefault();
                var suspendIcon = _gameEngine.GetIconByPosition(suspendPosition.Value);
                // The duration of the animation state's enter action is halved below, so the
                // targets start midway through the source animation; 1.2 seconds gives a 0.6
                // second wait.
                var suspendAnim = ((AbstractIntervalAction)suspendIcon.StateMachine.FindStateById(_suspendingWildAnimName).EnterAction).Duration;

                // The wild sound is stopped before it is played so that a sound still running
                // starts over.
                var suspendIconActions = new ParallelAction(
                    new FuncIntervalAction(()=>suspendIcon.StateMachine.SendEvent(new ParamEvent<string>(_suspendingWildAnimName)), true),
                    new FuncIntervalAction(() => _gameEngine.SetIconDrawOrder(suspendPosition.Value, suspendIcon.DrawOrder + AnimationSuspendingDrawOrder + suspendPosition.Value), true),
                    new StopSoundAction(_reelsSoundModel.GetSoundInstance(_wildSoundInstance)),
                    new PlaySoundAction(_reelsSoundModel.GetSoundInstance(_wildSoundInstance)),
                    new EmptyIntervalAction(suspendAnim / 2)
                );

                foreach (var position in symbol.Positions)
                {
                    var actions = new List<AbstractAction>();

                    // This must be read before SetItemIcon, because afterwards GetIconByPosition
                    // returns the new wild icon.
                    var iconUnderWild = _gameEngine.GetIconByPosition(position.Value);

                    _gameEngine.SetItemIcon(position.Value, _suspendingWildIconId, "hide");
                    var iconWild = _gameEngine.GetIconByPosition(position.Value);

                    var wildAnim = ((AbstractIntervalAction)iconWild.StateMachine.FindStateById(_suspendingWildAnimName).EnterAction).Duration;
                    // The old icon's "to_wild" duration sets how long to wait before removing it.
                    var toWildAnim = ((AbstractIntervalAction)iconUnderWild.StateMachine.FindStateById("to_wild").EnterAction).Duration;

                    actions.Add(new ParallelAction(
                        new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                iconUnderWild.StateMachine.SendEvent(new ParamEvent<string>("to_wild"));
                                // set new draw order because wild icon appeared under destuction icon
                                _gameEngine.SetIconDrawOrder(position.Value, iconWild.DrawOrder + position.Value);
                                iconWild.StateMachine.SendEvent(new ParamEvent<string>(_suspendingWildAnimName));
                            }, true),
                            new EmptyIntervalAction(toWildAnim),
                            new FuncIntervalAction(()=>_gameEngine.RemoveItemIcon(position.GetValueOrDefault(), iconUnderWild), true),
                            new EmptyIntervalAction(wildAnim)
                        )
                    ));

                    suspendingWildActions.Add(new SequenceAction(actions));
                }
                // This runs only after every target sequence in the parallel block has finished.
                var suspendIconResetDrawOrder = new SequenceAction(
                    new FuncIntervalAction(() => _gameEngine.SetIconDrawOrder(suspendPosition.Value, suspendIcon.DrawOrder), true)
                );

                // Order: half of the source animation, one appear sound for the whole group, all
                // targets in parallel, then the draw-order step.
                action = new SequenceAction(suspendIconActions,
                    new FuncIntervalAction(() =>
                    {
                        // Played once per group, not once per position, and only when there is at
                        // least one target position.
                        if (_wildAppearSound != null && symbol.Positions.Any())
                        {
                            _wildAppearSound.Stop("");
                            _wildAppearSound.Play("");
                        }
                    }, true),
                    new ParallelAction(suspendingWildActions),
                    suspendIconResetDrawOrder
                );
            }
            else
            {
                action = new EmptyIntervalAction(0);
            }
            return action;
        }

        private void ShowLogoUnderIcons()
        {
            // The logo is shown only when a DynamicDrawOrdersProvider service was resolved.
            if (_dynamicDrawOrdersProvider != null)
            {
                _dynamicDrawOrdersProvider.ShowLogoUnderMachine();
            }
        }

    }
}
