/*
 * Drives the quest progress UI: a minimap limousine bar and a full map scene. The map scene has a
 * progress bar, a car whose state marks the step, and left and right buttons for browsing. LoadMap
 * must run after construction and before the other public methods, because it loads the map scene
 * and creates the nodes, the activator and the button handlers they use. Activate builds one
 * action sequence that animates a step change and opens and closes the map, while
 * UpdateAfterPrizeUsed and RecoverProgress set the same UI directly from the stored step and
 * prize. While the map is open, entering the accelerate state closes it.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Autofac;
using Pulse.Components;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Common.Util;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.QuestMap
{
	/// <summary>
	/// This class controlls the mini map from the bottom of the screen. It receives model changes as an Action from AbstractQuestController, starts corresponding action (that controlls mini map UI)
	/// and after the action is comlete it sends triggers to AbstractQuestController (completes required state).
	/// </summary>
	public class Game176QuestMapController : FlyActionHelper
	{
		private readonly int _closeMapDelay;

		private readonly ISlotContentManagerProvider _slotContentManagerProvider;
		private readonly IHierarchicContentManager _featureContentManager;

		private Node _gameNode;
		private Node _mapNode;
		private Node _map;
		private ButtonNode _button_map;
		private ButtonNode _backtogame;
		private ProgressBarNode _mapProgressBar;
		private int _step;
		private int _prize;

		private readonly Node _nextPrize;
		private ButtonNode _mapLeftBtn;
		private ButtonNode _mapRightBtn;

		//GENIES-12006 use smooth move
		private ActionActivator _activator;
		
		private readonly ProgressBarNode _limo_bar;
		private Node _steps_stm;
		private readonly Node _activatePrize;
		
		private readonly Game176ExtendedGameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
		private readonly ISoundPlayer _soundPlayer;
		private string _limoSoundName;

		private const int LimoDelay = 1000;

		/// <summary>
		/// Steps map to bar values in units of 1/31, about 0.032, so step 30 maps to 30/31, about
		/// 0.968, and the bar never reaches 1.
		/// </summary>
		private const int maxIntStep = 31;
		private const float minNumericStep = 1f / maxIntStep;

		public Game176QuestMapController(ServiceContainer container, IHierarchicContentManager featureContentManager) : base(container)
		{
			_closeMapDelay = container.GetService<IGame176ResourceValues>().CloseMapDelay;

			_slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
			_featureContentManager = featureContentManager;

			_gameNode = container.GetService<ISlotGame>().GameNode;
			
			_nextPrize = _gameNode.FindById("map_next_prize_stm");

			_limo_bar = _gameNode.FindById<ProgressBarNode>("limousine_bar");

			_activatePrize = _gameNode.FindById("map_activate_prize_stm");

			_soundPlayer = container.GetService<ISoundPlayer>();

			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine
				as Game176ExtendedGameStateMachine<ReelEngine.NetAPI.ISpinResponse>;
		}

		private static float ToNumericStep(int intStep) 
		{
			return intStep * minNumericStep;
		}

		//GENIES-10570
		private void ToNext()
		{
			// Browses one step from the bar's current value, which may be mid-animation, and not
			// from the stored _step.
			FullMapToStep(_mapProgressBar.Numeric.Value + minNumericStep);
		}

		private void ToPrev()
		{
			FullMapToStep(_mapProgressBar.Numeric.Value - minNumericStep);
		}

		#region Actions

		private AbstractAction FullMapToStepAction(float numericStep)
		{
			var interpolate = new InterpolateIntervalAction<float>
			{
				Duration = 500,
				StartValue = _mapProgressBar.Numeric.Value,
				EndValue = numericStep,
				InterpolateFunction = (value1, value2, amount) =>
				{
					value2 = value2 - value1;
					// easeOutQuad from value1 toward value2: at amount 0.5 it has covered three
					// quarters of the distance, so 0 to 0.2 gives 0.15.
					return -value2 * amount * (amount - 2) + value1; //easeOutQuad
				}
			};
			interpolate.ValueChange += (v) => _mapProgressBar.Numeric.Value = v;

			return interpolate;
		}


		private void FullMapToStep(float numericStep)
		{
			_activator.End();
			// Right is disabled once the target passes 0.9, which happens from step 28 upward
			// (28/31 is about 0.903); left is disabled at 0.
			_mapRightBtn.IsTouchable = numericStep < 0.9f;
			_mapLeftBtn.IsTouchable = numericStep > 0f;

			// The trailing call stops the activator once the 500 ms ease has finished.
			_activator.Action = new SequenceAction(
				FullMapToStepAction(numericStep),
				new FuncIntervalAction(() => _activator.Stop(), true));
			
			_activator.Start();
		}

		private void SubscribeToAccelerate()
		{
			// Removing the handler first keeps at most one Close handler attached, however often
			// the map is opened.
			UnsubscribeFromAccelerate();
			_gameStateMachine.Accelerate.Entered += Close;
		}

		private void UnsubscribeFromAccelerate()
		{
			_gameStateMachine.Accelerate.Entered -= Close;
		}

		private void Open()
		{
			// The button opens the map only when no spin, feature or collapse state is active.
			if (!IsSpinInProgress() && !IsInFeatureState() && !IsInCollapseState())
			{
				_map.StateMachine.SwitchToState("on");
				SubscribeToAccelerate();
			}
		}

		private void Close()
		{
			_map.StateMachine.SwitchToState("qwick_off");
			// Snaps the bar back to the stored step, which discards any browsing done with the
			// arrow buttons.
			_mapProgressBar.Numeric.Value = ToNumericStep(_step);
			UnsubscribeFromAccelerate();
		}
		#endregion

		public void LoadMap()
		{
			_mapNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_featureContentManager, "scene.scene");
			_mapNode.Initialize();
			_gameNode.AddChild(_mapNode);
			_mapNode.DrawOrder = 1000;

			_mapProgressBar = _mapNode.FindById<ProgressBarNode>("map_bar");

			_activator = new ActionActivator(_gameNode.Game);

			_mapLeftBtn = _gameNode.FindById<ButtonNode>("map_left");
			_mapRightBtn = _gameNode.FindById<ButtonNode>("map_right");
			_steps_stm = _gameNode.FindById<Node>("steps_stm");

			_mapLeftBtn.Clicked += ToPrev;
			_mapRightBtn.Clicked += ToNext;

			_map = _mapNode.FindById("map");

			_button_map = _gameNode.FindById<ButtonNode>("button_map");
			_button_map.Clicked += Open;

			_backtogame = _mapNode.FindById<ButtonNode>("backtogame");
			_backtogame.Clicked += Close;
		}


		private AbstractAction MoveLimousineMinimap()
		{
			var move = new InterpolateIntervalAction<float>
			{
				Duration = LimoDelay,
				StartValue = 0,
				EndValue = 1,
				InterpolateFunction = MathHelper.LinearInterpolation
			};
			// The limousine bar runs linearly from 0 to 1 over LimoDelay ms while the sound plays
			// alongside, and the sound is stopped once both have finished.
			move.ValueChange += (v) => _limo_bar.Numeric.Value = v;

			
			_limoSoundName = "limousine";

			return new SequenceAction(
				new ParallelAction(_soundPlayer.PlayAfterStop(_limoSoundName), move),
				_soundPlayer.Stop(_limoSoundName));
		}

		//GENIES-10568
		private void MoveLimousineFullMap(int step)
		{
			// Step 0 uses the default state and step n uses step_(n-1); step 5, for example, shows
			// step_4.
			_steps_stm.StateMachine.SwitchToState(step == 0 ? "default" : "step_" + (step - 1));//Move car to next position
		}

		private AbstractAction MoveLimousineFullMapAction(int step)
		{
			return new FuncIntervalAction(() => MoveLimousineFullMap(step), true);
		}




		public AbstractAction Activate(Game176QuestInfo questInfo)
		{
			var delay = LimoDelay;
			
			//if step is the same, do nothing
			if (questInfo.Step == _step)
			{
				return new EmptyIntervalAction(0);
			}

			// Step and prize are stored now, before the returned sequence plays, so Close and
			// UpdateAfterPrizeUsed already see the new step.
			_prize = questInfo.Prize;
			_step = questInfo.Step;

			// The start value is read when the sequence is built, not when this step plays. The
			// bar then moves linearly over 600 ms to the new step, so step 10 ends at 10/31, about
			// 0.323.
			var progressInterpolate = new InterpolateIntervalAction<float>
			{
				Duration = 600,
				StartValue = _mapProgressBar.Numeric.Value,
				EndValue = ToNumericStep(_step),
				InterpolateFunction = MathHelper.LinearInterpolation
			};
			progressInterpolate.ValueChange += value => _mapProgressBar.Numeric.Value = value;

			// Order: wait, run the minimap limousine, activate the prize marker, and wait. Then
			// open the map and let accelerate close it, wait 1.2 s, and move the bar and car
			// together. Finally wait the configured close delay, close the map and detach the
			// accelerate handler.
			var actions = new System.Collections.Generic.List<AbstractAction> {
				new EmptyIntervalAction(delay),

				MoveLimousineMinimap(),
				
				new ChangeStateAndWaitDurationAction(_activatePrize, "activate"),
				new EmptyIntervalAction(delay),


				new ChangeStateAndWaitDurationAction(_map, "on"),
				new FuncIntervalAction(SubscribeToAccelerate, true),
				new EmptyIntervalAction(1200),
				new ParallelAction(
						progressInterpolate,
						MoveLimousineFullMapAction(_step)
					), //Animate car per minimap and blue progress line in the map Minimap and Map

				new EmptyIntervalAction(_closeMapDelay), //Close
				new ChangeStateAndWaitDurationAction(_map, "off"),
				new FuncIntervalAction(UnsubscribeFromAccelerate, true),
			};

			return new SequenceAction(actions);
		}

		public void UpdateAfterPrizeUsed()
		{
			_nextPrize.StateMachine.SwitchToState(Game176NextPrizeIconStates.NextPrizeIconState(_prize));
			_activatePrize.StateMachine.SwitchToState("default");

			_limo_bar.Numeric.Value = 0;
			// After the last step is used the progress wraps: step 30 becomes 0 before the bar and
			// the car are set.
			if (_step == 30)
			{
				_step = 0;
			}

			_mapProgressBar.Numeric.Value = ToNumericStep(_step);

			//GENIES-10568
			MoveLimousineFullMap(_step);
		}

		public void RecoverProgress(Game176QuestInfo info)
		{
			// Restores step and prize without animation and without the Activate sequence, and
			// leaves the limousine bar as it is.
			_step = info.Step;
			_prize = info.Prize;

			_activatePrize.StateMachine.SwitchToState("default");
			_nextPrize.StateMachine.SwitchToState( Game176NextPrizeIconStates.NextPrizeIconState(_prize));
			_mapProgressBar.Numeric.Value = ToNumericStep(_step);

			//GENIES-10568
			MoveLimousineFullMap(_step);
		}

		private bool IsSpinInProgress()
		{
			// Matches active states by name, so these strings have to equal the state ids in the
			// game state machine.
			return _gameStateMachine.RootState.AnyActiveState("accelerate") ||
				_gameStateMachine.RootState.AnyActiveState("makeRequest") ||
				_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete") ||
				_gameStateMachine.RootState.AnyActiveState("VerifyBalance") ||
				_gameStateMachine.RootState.AnyActiveState("waitRequest") ||
				_gameStateMachine.RootState.AnyActiveState("stopping") ||
				_gameStateMachine.RootState.AnyActiveState("immediatelyStop") ||
				_gameStateMachine.RootState.AnyActiveState("stop");
		}

		private bool IsInCollapseState()
		{
			return _gameStateMachine.RootState.AnyActiveState("BeginCollapse") ||
				_gameStateMachine.RootState.AnyActiveState("Collapse") ||
				_gameStateMachine.RootState.AnyActiveState("EndCollapse");
		}

		private bool IsInFeatureState()
		{
			// Uses the ids of the Game176 feature states directly rather than name strings.
			return _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.BeginFeature.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.EndFeature.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.FeatureRemoveLow.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.FeaturePicsSwap.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.FeatureExtraWilds.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.FeatureTripleRemoveLow.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.FeatureTripleExtraWilds.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.FeatureTriplePicsSwap.Id) ||
				   _gameStateMachine.RootState.AnyActiveState(_gameStateMachine.EndFeatures.Id);
		}
	}
}
