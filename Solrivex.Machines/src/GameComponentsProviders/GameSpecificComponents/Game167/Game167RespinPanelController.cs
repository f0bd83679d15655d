/*
 * Adds free-spin and respin-panel behaviour to the base respin panel controller. Entering the
 * scatter state turns free spins on and then shows the respin panel. The panel is returned to its
 * "default" state only when a free-spins response ends the "freeRespin" group or switches to a
 * group with another name.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    public class Game167RespinPanelController : RespinPanelController
	{
		public Game167RespinPanelController(
            ServiceContainer container, string respinNodeName = "respin", string respinTextName = "respin_text") : base(container, respinNodeName, respinTextName)
        {
            // Each wrap puts the existing enter action first. After both wraps the order is: the
            // prior action, then SetFreeSpins(true), then ShowRespinPanel.
            _gameStateMachine.Scatter.EnterAction = new SequenceAction(
                _gameStateMachine.Scatter.EnterAction,
                new LazyAction(() => SetFreeSpins(true))
            );

            _gameStateMachine.Scatter.EnterAction = new SequenceAction(
                _gameStateMachine.Scatter.EnterAction,
                new LazyAction(ShowRespinPanel)
            );
		}

        protected override AbstractAction HideRespinPanel()
        {
            // Outside free spins the panel is left as it is by returning a zero-length action.
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            // For example, Event "groupSwitched" with Name "free" matches the second clause and
            // resets the panel. Event "finished" with Name "free" matches neither clause and
            // leaves it.
            var doTransition = (CurrentResponse.IsFreeSpins &&
                                CurrentResponse.FreeSpinsInfo.Event == "finished" &&
                                CurrentResponse.FreeSpinsInfo.Name == "freeRespin") ||
                               (CurrentResponse.IsFreeSpins &&
                                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" &&
                                CurrentResponse.FreeSpinsInfo.Name != "freeRespin");
            if (doTransition)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
	}
}
