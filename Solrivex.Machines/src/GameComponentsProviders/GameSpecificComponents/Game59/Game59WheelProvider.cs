/*
 * Hooks character animations and a multiplied-win text into the game state machine. The
 * constructor wraps three state enter actions with lazy builders, which run on state entry and so
 * see the current spin response. Regular and auto spins play the "EndStop" custom character action
 * before their existing enter actions. Waiting for acceleration runs its existing action, then
 * sets the multiplied total win text, then plays "Anim". Each builder returns an empty interval
 * action when the response has no special symbol groups.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    internal class Game59WheelProvider: GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly CharacterAnimationProvider _characterAnimationProvider;

        public Game59WheelProvider(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();

            var setMultiplyTextAction = new LazyAction(SetMultiplyText);
            var buildAnimationAction = new LazyAction(BuildAnimationAction);
            var buildRegularAction = new LazyAction(BuildRegularAction);

            // The builder goes before the existing enter action. A missing one is replaced by an
            // empty interval so the sequence never holds null.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(buildRegularAction,_gameStateMachine.RegularSpins.EnterAction ?? new EmptyIntervalAction());
            _gameStateMachine.AutoSpins.EnterAction = new SequenceAction(buildRegularAction, _gameStateMachine.AutoSpins.EnterAction ?? new EmptyIntervalAction());
            // Here the existing action runs first, so the text and animation follow it.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(),  setMultiplyTextAction, buildAnimationAction);
        }

        private AbstractAction BuildAnimationAction()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
            {
                var anim =
                    _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterActionTypes.Custom,
                        "Anim");
                return new SequenceAction(new List<AbstractAction>() {anim});
            }
            return new EmptyIntervalAction();
        }
        private AbstractAction BuildRegularAction()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
            {
                var anim =
                    _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterActionTypes.Custom,
                        "EndStop");
                return new SequenceAction(new List<AbstractAction>() { anim });
            }
            return new EmptyIntervalAction();
        }

        
        private AbstractAction SetMultiplyText()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                return new EmptyIntervalAction();
            }
            // Only groups of type "MultipliedTotalWin" count. The first one's TotalJackPotWin
            // becomes the displayed text.
            var spectialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type.Equals("MultipliedTotalWin"));
            var list = new List<AbstractAction>();
            if (spectialGroup != null && spectialGroup.Any())
            {
                // The scene and the "win_txt" node are looked up inside the lambda, so only when
                // the action invokes it.
                list.Add(new FuncIntervalAction(()=>_characterAnimationProvider.GetCharacterScene("feature_calendar_mobile.scene").FindById<BitmapTextNode>("win_txt").Text=spectialGroup.FirstOrDefault().TotalJackPotWin.ToString()));
            }

              // Guarantees the returned sequence holds at least one action.
              if (list.Count == 0)
            {
                list.Add(new EmptyIntervalAction());
            }
            return new SequenceAction(list);
        }
    }
}
