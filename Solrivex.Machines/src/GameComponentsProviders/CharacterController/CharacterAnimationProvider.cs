/*
 * Drives character animations from changes in game state. The constructor hooks a deferred
 * character step into the enter action of many game states and runs it in parallel with whatever
 * that state already did. When a hook fires, PerformActionsWithGameStateMachine walks every
 * character's configured reactions and keeps those whose type and filters match. For each match it
 * builds a sequence that prepares the character, plays or triggers the target states, then
 * restores it, and all these sequences run in parallel. Spin results go through WinAction, which
 * turns wins, and every third loss in a row, into Win and Lose reactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CharacterController
{
    public class CharacterAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// Counts losing results since the last win or the last Lose reaction. Either one resets it
        /// to zero.
        /// </summary>
        private int _loseCount;
        private const int LoseCountConfig = 3;
		
        private readonly string _characterId;
        private readonly CharacterInitializeProvider _characterInitializeProvider;
        private readonly DynamicDrawOrdersProvider _dynamicDrawOrdersProvider;
        private readonly AnimationAvailabilityProvider _animationAvailabilityProvider;

        /// <summary>
        /// When characterId is given, each character scene is narrowed to the node FindById returns
        /// for that id before its states are looked up.
        /// </summary>
        public CharacterAnimationProvider(ServiceContainer container, string characterId = null)
            : base(container)
        {
            _characterInitializeProvider = container.GetService<CharacterInitializeProvider>();
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _dynamicDrawOrdersProvider = container.GetService<DynamicDrawOrdersProvider>();
            _animationAvailabilityProvider = container.GetService<AnimationAvailabilityProvider>();

            _characterId = characterId;

            // Each hook keeps the state's existing enter action, putting an empty action in its
            // place if there is none, and runs it alongside the character step. The lambda is
            // passed, not called, so no character actions are built in the constructor.
            gameStateMachine.Init.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.Init)),
                gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.Stopping.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.Stopping)),
                gameStateMachine.Stopping.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.Accelerate.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.Accelerate)),
                gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.BeginFreeSpins.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.BeginFreeSpins)), 
                gameStateMachine.BeginFreeSpins.EnterAction ?? new EmptyIntervalAction());
            // FreeSpinsRecovery reuses the BeginFreeSpins reactions, so a resumed free-spins round
            // plays the same character animation as a fresh one.
            gameStateMachine.FreeSpinsRecovery.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.BeginFreeSpins)),
                gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.EndFreeSpins.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.EndFreeSpins)),
                gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.Bonus.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.Bonus)),
                gameStateMachine.Bonus.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.CollapseState.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.Collapse)),
                gameStateMachine.CollapseState.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.BeginCollapseState.EnterAction = new ParallelAction(
                new LazyAction(() => PerformActionsWithGameStateMachine(CharacterActionTypes.BeginCollapse)),
                gameStateMachine.BeginCollapseState.EnterAction ?? new EmptyIntervalAction());
            // ShortWinLines and RegularSpins both go through WinAction, so each entry into either
            // state counts toward the losing streak.
            gameStateMachine.ShortWinLines.EnterAction = new ParallelAction(
                new LazyAction(() => WinAction(gameStateMachine.CurrentResponse)),
                gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction());
            gameStateMachine.RegularSpins.EnterAction = new ParallelAction(
                new LazyAction(() => WinAction(gameStateMachine.CurrentResponse)),
                gameStateMachine.RegularSpins.EnterAction ?? new EmptyIntervalAction());
        }

        public string CharacterId => _characterId;

        public Node GetCharacterScene(string characterId)
        {
            return _characterInitializeProvider.Characters[characterId];
        }

        public Node GetTopCharacterScene(string characterId)
        {
			// Returns the shared holder node when one was loaded, and the single character scene
			// only when there is no holder.
			return _characterInitializeProvider.Characterholder ?? _characterInitializeProvider.Characters[characterId];
        }
		
        /// <summary>
        /// Example: three entries with TotalWin 0 raise the counter to 1, 2 and 3. The third
        /// matches LoseCountConfig, resets the counter and plays Lose, while the first two return
        /// an empty action. A positive win at any point resets the counter and plays Win.
        /// </summary>
        protected virtual AbstractAction WinAction(ISpinResponse currentResponse)
        {
            if (currentResponse.TotalWin > 0)
            {
                _loseCount = 0;
                return PerformActionsWithGameStateMachine(CharacterActionTypes.Win);
            }
            else
            {
                _loseCount++;

                if (_loseCount == LoseCountConfig)
                {
                    _loseCount = 0;
                    return PerformActionsWithGameStateMachine(CharacterActionTypes.Lose);
                }

                return new EmptyIntervalAction();
            }
        }

        public AbstractAction PerformActionsWithGameStateMachine(
            CharacterActionTypes type,
            string customActionName = null)
        {
            // When animations are unavailable, nothing is filtered or built, and callers still get
            // a valid empty action.
            if (!_animationAvailabilityProvider.IsAnimationAvailable())
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();

            // Every reaction of the requested type is checked for each character key. Each
            // matching reaction becomes its own sequence in the final parallel action.
            _characterInitializeProvider.CharactersActions.ForEach(entry =>
                entry.Value.Where(someAction => someAction.ActionType == type).ForEach(states =>
                {
                    var characterScene = _characterInitializeProvider.Characters[entry.Key];

                    if (_characterId != null)
                    {
                        characterScene = characterScene.FindById(_characterId);
                    }

                    var characterActions = new List<AbstractAction>();

                    // A reaction passes when its condition is absent or true, when it has no
                    // source states or shares an id with the scene's active states, and, for
                    // Custom reactions only, when customActionName is non-empty and listed in
                    // CustomActionNames. Non-Custom reactions ignore the name.
                    if ((states.Condition == null || states.Condition()) && 
                        (states.SourceStates == null || states.SourceStates.Intersect(characterScene.StateMachine.GetActiveStates().Select(state => state.Id)).Any()) && 
                        (states.ActionType != CharacterActionTypes.Custom || !string.IsNullOrEmpty(customActionName) && states.CustomActionNames.Contains(customActionName) ||
                        states.ActionType != CharacterActionTypes.Custom)) states.CharacterStates.ForEach(state => {
                            // Each state the state machine can resolve adds three steps in order:
                            // prepare, play, restore. State ids it cannot resolve add nothing.
                            if (characterScene.StateMachine != null && characterScene.StateMachine.FindStateById(state) != null)
                            {
                                characterActions.Add(new FuncIntervalAction(() =>
                                {
                                    // A character hidden after its last animation is made active
                                    // and visible again, and for reactions that request it the HUD
                                    // is moved under this character.
                                    if (_characterInitializeProvider.HideCharacterAfterAnimation)
                                    {
                                        characterScene.Active = characterScene.Visible = true;
                                    }
                                    
                                    if (_dynamicDrawOrdersProvider != null && states.UseDynamicDrawOrders)
                                    {
                                        _dynamicDrawOrdersProvider.ShowHudUnderCharacter(entry.Key);
                                    }
                                }, true));
                                var currentState = characterScene.StateMachine.FindStateById(state);
                                // A state whose enter action is an interval with positive duration
                                // is played directly. Otherwise the lifted comparison is false,
                                // which includes a null or non-interval enter action, and the
                                // state is triggered by sending its id as an event.
                                if (currentState != null && (currentState.EnterAction as AbstractIntervalAction)?.Duration > 0)
                                {
                                     characterActions.Add(currentState.EnterAction);
                                }
                                else
                                {
                                    characterActions.Add(new FuncIntervalAction(() => characterScene.StateMachine.SendEvent(new ParamEvent<string>(state)), true));
                                }
                                
                                // Undoes the preparation step: draw orders are normalized and,
                                // when hiding is configured, the character is hidden again.
                                characterActions.Add(new FuncIntervalAction(() =>
                                {
                                    if (_dynamicDrawOrdersProvider != null && states.UseDynamicDrawOrders)
                                    {
                                        _dynamicDrawOrdersProvider.NormalizeDrawOrders();
                                    }
                                    
                                    if (_characterInitializeProvider.HideCharacterAfterAnimation)
                                    {
                                        characterScene.Active = characterScene.Visible = false;
                                    }
                                }, true));
                            }
                        });

                    // Reactions that produced no steps are dropped, not added as empty sequences.
                    if (characterActions.Count > 0)
                    {
                        actions.Add(new SequenceAction(characterActions));
                    }
                }));

            // When no reaction matched, the result is an empty interval action, never an empty
            // ParallelAction.
            return actions.Count > 0 ? new ParallelAction(actions) : new EmptyIntervalAction();
        }
    }
}
