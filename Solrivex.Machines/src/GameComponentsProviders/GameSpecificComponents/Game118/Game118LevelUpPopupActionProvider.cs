/*
 * Hooks game 118's level-up popups into the game state machine. InitSubscriptions appends work to
 * the Init, Animation, Stop and Stopping enter actions. GetLargePopupAnimation uses
 * IsBonusTriggered to decide whether the machine unlock and bet update runs when Animation is
 * entered or later when Stop is entered.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    public class Game118LevelUpPopupActionProvider : LevelUpPopupActionProvider 
    {
        public Game118LevelUpPopupActionProvider(ServiceContainer container) 
            : base(container)
        {
        }
        
        /// <summary>
        /// Each existing enter action is kept and run first, or alongside for Stopping, with a
        /// 30-unit empty interval in its place when none was set.
        /// </summary>
        protected override void InitSubscriptions()
        {
            var currentAnimation = _gameStateMachine.Animation.EnterAction;
            var noCurrentAnimationSpin = _gameStateMachine.Stop.EnterAction;
            var currentSpin = _gameStateMachine.Stopping.EnterAction;

            // Init reads its current action inline rather than from a captured variable; the
            // level-up challenge configuration check runs after it, wrapped as an awaitable.
            _gameStateMachine.Init.EnterAction =
                new SequenceAction
                (
                    _gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(30),
                    new LazyAction(() => new SequenceAction(
                                            new AwaitableAction(TryShowLevelUpChallengeConfiguration()))));
            _gameStateMachine.Animation.EnterAction =
                new SequenceAction
                (
                    currentAnimation ?? new EmptyIntervalAction(30),
                    new LazyAction(() => GetLargePopupAnimation(true))
                );
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction
                (
                    noCurrentAnimationSpin ?? new EmptyIntervalAction(30),
                    new LazyAction(() => GetLargePopupAnimation(false))
                );

            // Parallel, so the unlock configuration request starts together with the state's own
            // stopping action instead of after it.
            _gameStateMachine.Stopping.EnterAction =
                new ParallelAction
                (
                    currentSpin ?? new EmptyIntervalAction(30),
                    new LazyAction(() => new AwaitableAction(TryGetUnlockMachineConfiguration()))
                );
            
        }

        /// <summary>
        /// The two calls split each spin: without a bonus trigger the unlock runs on Animation,
        /// with one it runs on Stop, so a spin passing through both states runs it once. Otherwise
        /// an empty action is returned.
        /// </summary>
        protected AbstractAction GetLargePopupAnimation(bool isFromAnim)
        {
            if (isFromAnim)
            {
                return !IsBonusTriggered(_gameStateMachine.CurrentResponse)
                    ? new SequenceAction
                    (
                        new AwaitableAction(TryUnlockMachineAndUpdateBet())
                    )
                    : new SequenceAction
                    (
                        new EmptyIntervalAction(0)
                    );
            }
            else
            {
                return IsBonusTriggered(_gameStateMachine.CurrentResponse)
                    ? new SequenceAction
                    (
                        new AwaitableAction(TryUnlockMachineAndUpdateBet())
                    )
                    : new SequenceAction
                    (
                        new EmptyIntervalAction(0)
                    );
            }
        }

        /// <summary>
        /// A response counts as bonus-triggering when it has an UpdateSpin group whose SubType is
        /// not replace; null or empty groups give false.
        /// </summary>
        protected virtual bool IsBonusTriggered(ISpinResponse current)
        {
            if (current?.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any())
            {
                return false;
            }

            var result = current.SpecialSymbolGroups.Where(arg => arg.Type == "UpdateSpin")
                .FirstOrDefault(arg => arg.SubType != "replace");

            return result != null;
        }
    }
}
