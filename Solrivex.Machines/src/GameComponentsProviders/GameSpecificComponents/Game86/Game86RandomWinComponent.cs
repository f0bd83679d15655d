/*
 * At each stop of the game state machine, an action is appended that shows a random-win popup with
 * the jackpot win when the current response holds an "Ogre_BetWin" special group. The popup plays
 * its "anim" state and the stop sequence waits for that state's duration. The BeginBonus enter
 * action is also extended by 1000 ms, so the bonus starts after that pause.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game86
{
    public class Game86RandomWinComponent : GameComponentProvider
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game86RandomWinComponent(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var defActionS = _gameStateMachine.Stop.EnterAction;
            // LazyAction delays BuildAction until Stop is entered, so it reads that spin's
            // response and not the one present at construction. A null existing enter action is
            // replaced by an empty one.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(defActionS ?? new EmptyIntervalAction(0), new LazyAction(() => BuildAction()));

            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(_gameStateMachine.BeginBonus.EnterAction, new EmptyIntervalAction(1000));
        }

        private AbstractAction BuildAction()
        {
            // Only the first group of this type is used. With no such group the action is empty
            // and the stop gains no delay.
            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Ogre_BetWin");
            if (group == null)
            {
                return new EmptyIntervalAction(0);
            }

            var sceneActions = new List<AbstractAction>();

            var slotNode = Container.GetService<ISlotGame>().GameNode;

            // попап
            var popup = slotNode.FindById("random_popup");
            var popupTxt = slotNode.FindById<BitmapTextNode>("random_txt");
            sceneActions.Add(new FuncIntervalAction(() =>
            {
                popupTxt.Text = Solrivex.Common.Util.NumberFormatter.Format(group.TotalJackPotWin.Value);
                popup.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));
            // The wait is taken from the popup's "anim" state, so the stop sequence does not
            // advance until the popup animation ends.
            sceneActions.Add(new EmptyIntervalAction(((AbstractIntervalAction)popup.StateMachine.FindStateById("anim").EnterAction).Duration));

            return new SequenceAction(sceneActions);
        }

    }
}
