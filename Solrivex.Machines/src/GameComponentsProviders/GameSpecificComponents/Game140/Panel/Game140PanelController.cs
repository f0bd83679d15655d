/*
 * Builds timed animation actions for a slot game's progress panel; the actions drive the state
 * machines of the panel's scene nodes and play a sound. The constructor looks up every node once
 * by id under "progress_panel". Each public method returns an action and does nothing until that
 * action runs; most actions send a state event and then wait for the duration of that state's
 * enter animation. The running prize total in _previousWin is shared by IncrementPrize, SetPrize
 * and DeactivatePanel. IncrementPrize changes that total when the action is built, while SetPrize
 * and DeactivatePanel change it when the action runs.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using System.Linq;
using Pulse.Fsm;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using Game = Pulse.Game;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Panel
{
	public class Game140PanelController : IGame140PanelController
	{
		#region private nodes

		private GameResourcesProvider _gameResourceProvider;
		private readonly Node _panelNode;
		private readonly Node _prizeWild;
		private readonly Node _wildTransformAnim;
		private readonly Node _expandWild;
		private readonly Node _jackpotWild;
		private readonly Node _prizePanel;
		private readonly Node _expandPanel;
		private readonly Node _jackpotPanel;
		private readonly TextRendererNode _prizeText;
		private readonly ServiceContainer _container;
		/// <summary>
		/// Running prize total. IncrementPrize adds to it when the action is built, SetPrize
		/// overwrites it when its action runs, and DeactivatePanel zeroes it.
		/// </summary>
		private double _previousWin;
		private readonly IReelSoundModel _reelsSoundModel;
		#endregion


		public Game140PanelController(ServiceContainer container)
		{
			// Takes the regular-spin sound model, which ActivatePanel uses to start and stop the
			// "wild_activate" sound.
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_container = container;
			var game = container.GetService<ISlotGame>().GameNode;
			// Every other node is searched inside this panel node, so all the ids below must be
			// its descendants.
			_panelNode = game.FindById("progress_panel");
			_wildTransformAnim = _panelNode.FindById("wild_anim");
			_prizeWild = _panelNode.FindById("wild_green");
			_expandWild = _panelNode.FindById("wild_red");
			_jackpotWild = _panelNode.FindById("wild_blu");
			_prizePanel = _panelNode.FindById("prize_panel");
			_expandPanel = _panelNode.FindById("wild_panel");
			_jackpotPanel = _panelNode.FindById("jp_panel");

			_prizeText = _panelNode.FindById<TextRendererNode>("prize_txt");

			_previousWin = 0;
		}

		/// <summary>
		/// Change panel state.
		/// </summary>
		public AbstractAction ChangePanelState(PanelState state, string fsType = null)
        {
			var actions = new List<AbstractAction>();
			// The top panel changes first in every state. Any state other than FS sends "default"
			// to the top panel.
			actions.Add(ChangeTopPanelState(state == PanelState.FS, true));
			if(state == PanelState.FS)
            {
				actions.Add(ActivateFSType(fsType));
			}

			// Returning to DEFAULT also clears the letter slots of each jackpot type and resets
			// the wilds, panels and prize text. Other non-FS states leave these unchanged.
			if(state == PanelState.DEFAULT)
            {
				foreach (var type in Game140HelperComponent.JackpotTypes)
				{
					actions.Add(ClearLetters(type));
				}
				actions.Add(DeactivatePanel());
            }
			return new SequenceAction(actions);
		}

		public AbstractAction ActivateWild(string perkType)
		{
			var state = "active";
			return ChangeWildState(perkType, state);
		}

		public AbstractAction ActivateExpandWild(bool enable)
		{
			// Sends the event and does not wait for the enter animation, so the next action in a
			// sequence starts at once.
			var state = enable ? "win" : "active";
			return new FuncIntervalAction(() =>
			{
				_expandPanel.StateMachine.SendEvent(new ParamEvent<string>(state));
			}, true);
		}

		public AbstractAction ActivatePrizePanelBeforeCollection()
		{
			var actions = new List<AbstractAction>();
			var state = "win";
			actions.Add(new FuncIntervalAction(() =>
			{
				_prizePanel.StateMachine.SendEvent(new ParamEvent<string>(state));
			}, true));
			// Waits for the "win" enter animation to finish. If that enter action is not an
			// interval action, the wait is 0.
			actions.Add(new EmptyIntervalAction((_prizePanel.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction)?.Duration ?? 0));
			return new SequenceAction(actions);
		}

		/// <summary>
		/// The state parameter is the id of the wild node, and transitionState is the event sent to
		/// it. The node is looked up through PanelView.
		/// </summary>
		private AbstractAction ChangeWildState(string state, string transitionState)
		{
			var wild = PanelView.FindById(state);

			var actions = new List<AbstractAction>();

			actions.Add(new FuncIntervalAction(() =>
			{
				wild.StateMachine.SendEvent(new ParamEvent<string>(transitionState));
			}, true));

			actions.Add(new EmptyIntervalAction((wild.StateMachine.FindStateById(transitionState).EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			return new SequenceAction(actions);
		}

		public AbstractAction ActivatePanel(string fgType)
		{
			var actions = new List<AbstractAction>();
			var perkActions = new List<AbstractAction>();
			// The tuple order matches the wild ids below: the first flag selects wild_blu, the
			// second wild_green, and the third wild_red.
			var (jack, green, red) = Game140HelperComponent.GetEnabledFeatures(fgType);
			actions.Add(new FuncIntervalAction(() =>
			{
				var key = "wild_activate";

				// Stopping before Play restarts the sound if it is already playing.
				_reelsSoundModel.GetSoundInstance(key)?.Stop("");
				_reelsSoundModel.GetSoundInstance(key)?.Play("");
			}, true));

			if (jack) perkActions.Add(ActivateWild("wild_blu"));
			if (green) perkActions.Add(ActivateWild("wild_green"));
			if (red) perkActions.Add(ActivateWild("wild_red"));
			// All branches run in parallel, so the first step lasts as long as its longest branch:
			// the enabled wild activations or the fgType transform wait.
			actions.Add(new ParallelAction(perkActions));
			actions.Add(new FuncIntervalAction(() => _wildTransformAnim.StateMachine.SendEvent(new ParamEvent<string>(fgType)), true));

			var actionTime = (_wildTransformAnim.StateMachine.FindStateById(fgType).EnterAction as AbstractIntervalAction)?.Duration ?? 0;
			actions.Add(new EmptyIntervalAction(actionTime));
			// The sound is stopped only after the whole parallel block has finished.
			return new SequenceAction(new ParallelAction(actions),
				new FuncIntervalAction(() =>
				{
					var key = "wild_activate";
					_reelsSoundModel.GetSoundInstance(key)?.Stop("");
				}, true));
		}

		/// <summary>
		/// Sends "default" to all three wild nodes with no wait for their animations.
		/// </summary>
		public AbstractAction ResetAnticipation()
		{
			var actions = new List<AbstractAction>();
			var jackpotTypes = new List<string> { "wild_blu", "wild_green", "wild_red" };
			foreach (var type in jackpotTypes)
			{
				var wild = _panelNode.FindById(type);

				actions.Add(new FuncIntervalAction(() =>
				{
					wild.StateMachine.SendEvent(new ParamEvent<string>("default"));
				}, true));
			}
			var sequence = new SequenceAction(actions);
			return sequence;
		}

		public AbstractAction ShowJPWinAnimation(string type)
        {
			var actions = new List<AbstractAction>();

			var jackpotNode = _panelNode.FindById(type);
			actions.Add(new FuncIntervalAction(() =>
			{
				jackpotNode.StateMachine.SendEvent(new ParamEvent<string>("win"));
			}, true));

			actions.Add(new EmptyIntervalAction((jackpotNode.StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction)?.Duration ?? 0));

			return new SequenceAction(actions);
		}

		public AbstractAction DeactivatePanel()
		{
			var actions = new List<AbstractAction>();

			actions.Add(new FuncIntervalAction(() =>
			{
				_previousWin = 0;
				_prizeWild.StateMachine.SendEvent(new ParamEvent<string>("default"));
				_jackpotWild.StateMachine.SendEvent(new ParamEvent<string>("default"));
				_expandWild.StateMachine.SendEvent(new ParamEvent<string>("default"));
				_prizePanel.StateMachine.SendEvent(new ParamEvent<string>("default"));
				_jackpotPanel.StateMachine.SendEvent(new ParamEvent<string>("default"));
				_expandPanel.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}, true));

			// Runs after the resets. With null, SetPrize only clears the text, and _previousWin is
			// already 0 from the step above.
			actions.Add(SetPrize(null));
			
			return new SequenceAction(actions);
		}

		/// <summary>
		/// The transform animation is reset before the panel switches state, and the sequence then
		/// waits for the panel's enter animation. The recovery flag is not read.
		/// </summary>
		private AbstractAction ChangeTopPanelState(bool fs, bool recovery)
		{
			var actions = new List<AbstractAction>();
			var state = fs ? "free_spins_panel" : "default";

			actions.Add(new FuncIntervalAction(() =>
			{
				_wildTransformAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}, true));

			actions.Add(new FuncIntervalAction(() =>
			{
				_panelNode.StateMachine.SendEvent(new ParamEvent<string>(state));
			}, true));

			var actionTime = (_panelNode.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction)?.Duration ?? 0;

			actions.Add(new EmptyIntervalAction(actionTime));

			return new SequenceAction(actions);
		}


		protected AbstractAction ActivateFSType(string type)
		{
			// The tuple order is jackpot, prize, expand. Each enabled feature puts its panel into
			// "active" within a single step.
			var (activeJPPerk, activePrizePerk, activeExpandPerk) = Game140HelperComponent.GetEnabledFeatures(type);

			var actions = new List<AbstractAction>();

			//добавляем цвет имеющегося джекпота
			actions.Add(new FuncIntervalAction(() =>
			{

				if (activePrizePerk)
				{
					_prizePanel.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}

				if (activeExpandPerk)
				{
					_expandPanel.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}

				if (activeJPPerk)
				{
					_jackpotPanel.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}, true));

			return new ParallelAction(actions);
		}

		/// <summary>
		/// Entry j sets the letters of JackpotTypes[j], so positions must not have more entries
		/// than JackpotTypes. Each type has five slots, 0 to 4. For example, if entry 0 holds {1,
		/// 3}, slots 1 and 3 go to "{type}_1" and "{type}_3", and slots 0, 2 and 4 go to
		/// "default_0", "default_2" and "default_4". A null entry inside a list matches no slot.
		/// </summary>
		public AbstractAction SetLettersState(IList<List<int?>> positions)
		{
			var actions = new List<AbstractAction>();

			// A null list gives a zero-length action, so callers can always add the result to a
			// sequence.
			if (positions == null) return new EmptyIntervalAction(0);
		
			actions.Add(new FuncIntervalAction(() =>
			{
				for (int j = 0; j < positions.Count; j++)
				{
					var type = Game140HelperComponent.JackpotTypes[j];
					var jackpotNode = _panelNode.FindById(type);

					for (int i = 0; i < 5; i++)
					{
						var localIndex = i;
						var destState = $"default_{localIndex}";

						if (positions[j].Any(arg => arg == localIndex))
						{
							destState = $"{type}_{localIndex}";
						}

						jackpotNode.StateMachine.SendEvent(new ParamEvent<string>(destState));
					}
				}
			}, true));

			return new SequenceAction(actions);
		}

		public AbstractAction OpenLetter(string type, int index)
		{
			var jackpotNode = _panelNode.FindById(type);
			// Plays the opening animation of one letter slot, for example "{type}_2_anim" for
			// index 2. The action does not wait for the animation.
			var destState = $"{type}_{index}_anim";

			return new FuncIntervalAction(() =>
			{
				jackpotNode.StateMachine.SendEvent(new ParamEvent<string>(destState));
			}, true);
		}

		public AbstractAction IncrementPrize(double newWin)
		{
			// Example: a total of 10 and newWin 5 make the text run from 10 to 15, after which
			// SetPrize(15) stores 15 and shows it in its final format.
			var prev = _previousWin + newWin;
			var win = new InterpolateIntervalAction<double>()
			{
				Duration = 500,
				StartValue = _previousWin,
				EndValue = prev,
				InterpolateFunction = (value1, value2, amount) => (double)(value1 + (value2 - value1) * amount)
			};
			win.ValueChange += value =>
			{
				_prizeText.Text = Game140HelperComponent.Format(value, 4, true);
			};
			// The total is updated now, so a second call made before this action runs starts its
			// count from the new total.
			_previousWin += newWin;
			return new SequenceAction(win, SetPrize(prev));
		}

		public AbstractAction SetPrize(double? win)
		{
			return new FuncIntervalAction(() =>
			{
				// A null or zero win blanks the text and leaves _previousWin unchanged.
				if (win == null || win == 0)
				{
					_prizeText.Text = "";
				}
                else
				{
					_previousWin = win.Value;
					_prizeText.Text = Game140HelperComponent.Format(win.Value, 4, false);
				}
			}, true);
		}

		public AbstractAction ClearLetters(string type)
        {
			var actions = new List<AbstractAction>();

			var jackpotNode = _panelNode.FindById(type);
			// The letter node is sent "default" first, and then each of its five slots is sent its
			// own default state.
			actions.Add(new FuncIntervalAction(() =>
			{
				jackpotNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}, true));

			actions.Add(new FuncIntervalAction(() =>
			{
				for (int i = 0; i < 5; i++)
				{
					var localIndex = i;
					var destState = $"default_{localIndex}";

					jackpotNode.StateMachine.SendEvent(new ParamEvent<string>(destState));
				}
			}, true));

			return new SequenceAction(actions);
		}


		#region INode

		/// <summary>
		/// Exposes the panel's root node. ChangeWildState looks up wild nodes through this
		/// property.
		/// </summary>
		public Node PanelView => _panelNode;
		#endregion
	}
}
