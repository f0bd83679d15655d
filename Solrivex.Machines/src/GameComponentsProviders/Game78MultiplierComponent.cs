/*
 * Adds a step to the end of the Stop state's enter action. The step is built from the current spin
 * response when Stop is entered. If the response has a "MultipliedTotalWin" special symbol group,
 * the step writes the total win and that group's collect count into two text nodes and sends
 * "feature_3" into its "multiplier" state. It then waits as long as that state's enter action
 * lasts. Without such a group the step is a zero-length wait, so the Stop sequence still runs to
 * its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;

using reelengine.pcl;

using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game78MultiplierComponent : StateMachineListener
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game78MultiplierComponent(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The existing Stop enter action runs first and the multiplier step follows it.
            // CreateMultiplierAction is handed to the LazyAction as a method, so it reads the
            // response that is current when Stop is reached.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(CreateMultiplierAction));
        }

        private AbstractAction CreateMultiplierAction()
        {
            var list = new List<AbstractAction>();

            var gameNode = Container.GetService<ISlotGame>().GameNode;
            // The nodes are looked up again each time the step is built, so the scene must contain
            // all three ids whenever Stop is entered.
            var featureNode = gameNode.FindById<Node>("feature_3");
            var multiplierWinNode = gameNode.FindById<BitmapTextNode>("multiplier_total_txt");
            var multiplierValueNode = gameNode.FindById<BitmapTextNode>("multiplier_txt");

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
            {
                var multiplierGroup =_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "MultipliedTotalWin");

                if (multiplierGroup != null && multiplierGroup.Any())
                {
                    list.Add(new FuncIntervalAction(() =>
                    {
                        multiplierWinNode.Text = NumberFormatter.Format(_gameStateMachine.CurrentResponse.TotalWin, 2);
                        // Only the first matching group is read, so with several
                        // "MultipliedTotalWin" groups the extra ones are ignored.
                        multiplierValueNode.Text = multiplierGroup.FirstOrDefault().CollectCount.ToString();
                        featureNode.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
                    }, true));

                    // The wait is taken from the "multiplier" state's own enter action, which must
                    // be an interval action. The cast yields null otherwise, and reading Duration
                    // then fails.
                    var time = ((featureNode.StateMachine.FindStateById("multiplier").EnterAction) as AbstractIntervalAction).Duration;

                    list.Add(new EmptyIntervalAction(time));
                }
            }

            return list.Count > 0 ? new SequenceAction(list) : new SequenceAction(new EmptyIntervalAction(0));
        }
    }
}
