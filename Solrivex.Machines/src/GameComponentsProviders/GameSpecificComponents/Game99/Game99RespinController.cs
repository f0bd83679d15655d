/*
 * Keeps the respin counter text and the bar node's state in step with the current spin response
 * during free spins. The constructor wraps existing state machine actions. The counter update runs
 * before the Accelerate state's own entry action and after the FreeSpinsRecovery state's entry
 * action. Leaving the rebuy popup on a 'started' free spins event switches the bar to its 'fs'
 * state.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	public class Game99RespinController : ResponseDependentGameComponentProvider
	{
		#region Properties

		private readonly BitmapTextNode _respinTextNode;
        private readonly Node _barNode;
		private Node _respinNode;
		private Node RespinNode => _respinNode ?? (_respinNode = _root.FindById("respin"));
		private readonly Node _root;
		#endregion

		public Game99RespinController(ServiceContainer container)
            : base(container)
        {
			Node root = container.GetService<ISlotGame>().GameNode;
			_respinTextNode = root.FindById<BitmapTextNode>("respin_text");
            _barNode = root.FindById<Node>("bar");
			_root = root;

			// SetRespinCountText is handed to LazyAction as a delegate instead of being called
			// here, because the response it reads is not known at construction.
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(SetRespinCountText), _gameStateMachine.Accelerate.EnterAction);
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(SetRespinCountText));
			_gameStateMachine.ReBuyFreeSpinsPopup.Exited += () =>
			{
				if (CurrentResponse.FreeSpinsInfo.Event == "started")
				{
					_barNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
				}
			};
        }

		protected virtual AbstractAction SetRespinCountText()
		{
			// Outside free spins, or when there are no free spin groups, the text and bar are left
			// unchanged.
			if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.FreeSpinGroups == null)
			{
				return new EmptyIntervalAction();
			}

			var actions = new List<AbstractAction>();
			var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

			if (rsGroup != null)
			{
				// When a respin round has just started, grown or been switched to, the bar plays
				// its respin animation and the full count shows for 1000 ms before dropping by
				// one. For example, a Count of 3 shows "3" and then "2".
				if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                    (CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" || 
                     CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
				{
					actions.Add(new FuncIntervalAction(() => _barNode.StateMachine.SendEvent(new ParamEvent<string>("respin_anim"))));
					actions.Add(new FuncIntervalAction(() => _respinTextNode.Text = rsGroup.Count.ToString()));
					actions.Add(new EmptyIntervalAction(1000));
				}
				// In every other free spins case with a respin group, the text goes straight to
				// Count minus one. Count is read when the action runs, not when the list is built.
				actions.Add(new FuncIntervalAction(() => _respinTextNode.Text = (rsGroup.Count - 1).ToString()));
			}
			else
			{
				actions.Add(new EmptyIntervalAction());
			}

			return new SequenceAction(actions);
		}
    }
}
