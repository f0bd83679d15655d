/*
 * Plays a multiplier reveal after the reels stop, driven by the spin response. The constructor
 * appends a deferred step to the Stop state's enter action. That step reads the response's
 * RainbowMultiplier group, writes its win and count into two text nodes, and runs the coin node's
 * "anim" state for its own duration before returning it to "default".
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game100
{
	public class Game100MultiplierComponent : StateMachineListener
	{
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public Game100MultiplierComponent(ServiceContainer container) : base(container)
		{
			_gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

			// The existing Stop action is kept first in the sequence, so the reveal runs only
			// after whatever Stop already did.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(
				_gameStateMachine.Stop.EnterAction,
				new LazyAction(CreateMultiplierAction));
		}

		private AbstractAction CreateMultiplierAction()
		{
			var actionList = new List<AbstractAction>();

			var root = Container.GetService<ISlotGame>().GameNode;

			Node featureNode = root.FindById<Node>("coin");

			var multiplierWinNode = root.FindById<BitmapTextNode>("total_win_text");
			var multiplierValueNode = root.FindById<BitmapTextNode>("multiplier_text");

			// With no special groups, or no RainbowMultiplier group, the list stays empty and the
			// fallback at the end is returned.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
			{
				var multiplierGroup =
					_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "RainbowMultiplier");

				if (multiplierGroup != null && multiplierGroup.Any())
				{
					actionList.Add(new FuncIntervalAction(() =>
					{
						// The second argument to NumberFormatter.Format is 2. A missing
						// TotalJackPotWin shows as 0.
						multiplierWinNode.Text = NumberFormatter.Format(multiplierGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 2);
						multiplierValueNode.Text = multiplierGroup.FirstOrDefault().CollectCount.ToString();
						featureNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));

					}));
					// The wait lasts as long as the coin's "anim" enter action. That action must
					// be an AbstractIntervalAction, or the cast throws.
					actionList.Add(
						new EmptyIntervalAction(
							((AbstractIntervalAction)featureNode.StateMachine.FindStateById("anim").EnterAction).Duration));

					actionList.Add(new FuncIntervalAction(() => { featureNode.StateMachine.SendEvent(new ParamEvent<string>("default")); }));
				}
			}

			// Callers always get a SequenceAction, which is zero-length when nothing matched.
			return actionList.Count > 0 ? new SequenceAction(actionList) : new SequenceAction(new EmptyIntervalAction(0));
		}
	}
}
