/*
 * Drives a quest map progress bar whose value is quest step divided by 84, plus two buttons that
 * let the player browse it. At game init the bar is set from the response's QuestInfoGroup. When a
 * bonus begins, SaveSteps keeps the QuestInfoGroup and NextQuestInfoGroup and plays the win step
 * animation. The next regular or auto spin then runs CompleteQuest first, which animates the bar
 * from the saved step to the new one and clears both saved groups. The map wheels node switches
 * between "fs" and "base" states as free spins start, recover and end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game149MapController
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;
        /// <summary>
        /// Node whose state machine is switched to "fs" during free spins and back to "base" when
        /// they end.
        /// </summary>
        private readonly Node _map_wheels;
        private readonly ProgressBarNode progress_map;
        private readonly ButtonNode next_step;
        private readonly ButtonNode prev_step;
		
		private readonly ServiceContainer _container;
		
		protected readonly IIconsSoundModel _iconSoundModel;
		protected readonly IReelSoundModel _reelsSoundModel;
		
		private readonly ActionActivator _activator;
		
		protected readonly ReelsEngine _reelEngine;
		private readonly IGameResourcesProvider _gameResourceProvider;
		
		/// <summary>
		/// Number of map steps; the bar value for step n is n / 84, so step 42 is 0.5.
		/// </summary>
		private const int MapItems = 84;

        /// <summary>
        /// NextQuestInfoGroup saved by SaveSteps and read and then cleared by CompleteQuest, so a
        /// quest move plays once per bonus.
        /// </summary>
        SpecialSymbolGroup _group;
        /// <summary>
        /// QuestInfoGroup saved alongside _group; its CollectCount is the step the bar animates
        /// from.
        /// </summary>
        SpecialSymbolGroup _prevGroup;
        /// <summary>
        /// Lowest step the prev button may browse back to, set at init and again when CompleteQuest
        /// is built.
        /// </summary>
        private int _currentResponseQuestStep;


        /// <summary>
        /// All node lookups and services are resolved here, so the game node must already contain
        /// progress_map, next_step, prev_step and map_wheels.
        /// </summary>
        public Game149MapController(ServiceContainer c)
        {
			_container = c;
			
			_gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
			_gameNode = c.GetService<ISlotGame>().GameNode;
			progress_map = _gameNode.FindById<ProgressBarNode>("progress_map");
			next_step = _gameNode.FindById<ButtonNode>("next_step");
			prev_step = _gameNode.FindById<ButtonNode>("prev_step");
			_map_wheels = _gameNode.FindById("map_wheels");
			
			_iconSoundModel = c.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = c.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_reelEngine = (ReelsEngine)c.GetService<ISlotGameEngineProvider>().GameEngine;
			_gameResourceProvider = c.GetService<IGameResourcesProvider>() as GameResourcesProvider;

	        // CompleteQuest is wrapped in a LazyAction placed before the existing enter action, so
	        // the quest animation is built from the saved groups when a spin state is entered and
	        // plays before that state's own action.
	        _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(
				new LazyAction(() => CompleteQuest()),
				_gameStateMachine.RegularSpins.EnterAction
			);
			
			_gameStateMachine.AutoSpins.EnterAction = new SequenceAction(
				new LazyAction(() => CompleteQuest()),
				_gameStateMachine.AutoSpins.EnterAction
			);
			
			// SaveSteps runs after the existing BeginBonus action, once the bonus response is
			// current.
			_gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
				_gameStateMachine.BeginBonus.EnterAction,
				new LazyAction(() => SaveSteps())
			);
			
			_gameStateMachine.FreeSpinsRecovery.Entered += () =>
			{
				_map_wheels.StateMachine.SwitchToState("fs");
			};
			
			_gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
			{
				_map_wheels.StateMachine.SwitchToState("fs");
			};
			
			_gameStateMachine.EndFreeSpinsPopup.Exited += () =>
			{
				_map_wheels.StateMachine.SwitchToState("base");
			};
			
			// One activator is shared by both buttons; each click calls End first so a running bar
			// animation finishes before the next one is set.
			_activator = new ActionActivator(_gameNode.Game);
			
			next_step.Clicked += () =>
			{
				_activator.End();
				
				// Moves one step forward: from 10/84 (about 0.119) the target becomes 11/84 (about
				// 0.131).
				var val = progress_map.Numeric.Value + (float)(1f / 84f);
				
				// 46/56 is about 0.8214, the highest value browsing may reach; at or past it the
				// bar is clamped there and next is disabled.
				if (val >= (float)(46f / 56f))
				{
					next_step.StateMachine.SwitchToState("dis");
					
					var action = new InterpolateIntervalAction<float>
					{
						Duration = 300,
						StartValue = progress_map.Numeric.Value,
						EndValue = (float)Math.Round((double)(46f / 56f), 8),
						InterpolateFunction = (value1, value2, amount) =>
						{
							// Quadratic ease-out: for start 0, end 1 and amount 0.5 this gives
							// 0.75, reaching the end value at amount 1.
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};
					action.ValueChange += v => progress_map.Numeric.Value = v;
					
					// The trailing FuncIntervalAction stops the activator once the 300 ms
					// animation ends.
					_activator.Action = new SequenceAction(
						action,
						new FuncIntervalAction(() => _activator.Stop(), true)
					);
				}	
				else
				{
					var action = new InterpolateIntervalAction<float>
					{
						Duration = 300,
						StartValue = progress_map.Numeric.Value,
						EndValue = (float)Math.Round(val, 8),
						InterpolateFunction = (value1, value2, amount) =>
						{
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};
					action.ValueChange += v => progress_map.Numeric.Value = v;
					
					_activator.Action = new SequenceAction(
						action,
						new FuncIntervalAction(() => _activator.Stop(), true)
					);
				}
				
				_activator.Start();
				
				// Subtracting the step again gives the value before the click, so prev is
				// re-enabled unless that was below zero.
				if (val - (float)(1f / 84f) < 0f)
                {
                    prev_step.StateMachine.SwitchToState("dis");
                }
                else
                {
                    prev_step.StateMachine.SwitchToState("up");
                }
            };

            prev_step.Clicked += () =>
            {
				_activator.End();
				
				var val = progress_map.Numeric.Value - (float)(1f / 84f);
				// Browsing back is floored at the current quest step, not at zero.
				var prev = _currentResponseQuestStep;
				
				// If one step back would reach or pass the floor (within 0.001), the bar is
				// clamped to the floor and prev is disabled; at floor 10/84, pressing prev from
				// 11/84 lands on 10/84.
				if (val - prev / 84f <= 0.001) 
				{
					prev_step.StateMachine.SwitchToState("dis");
					
					var action = new InterpolateIntervalAction<float>
					{
						Duration = 300,
						StartValue = progress_map.Numeric.Value,
						EndValue = (float)Math.Round((double)(prev / 84f), 8),
						InterpolateFunction = (value1, value2, amount) =>
						{
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};
					action.ValueChange += v => progress_map.Numeric.Value = v;
					
					_activator.Action = new SequenceAction(
						action,
						new FuncIntervalAction(() => _activator.Stop(), true)
					);
				}
				else
				{
					var action = new InterpolateIntervalAction<float>
					{
						Duration = 300,
						StartValue = progress_map.Numeric.Value,
						EndValue = (float)Math.Round(val, 8),
						InterpolateFunction = (value1, value2, amount) =>
						{
							value2 -= value1;
							return -value2 * amount * (amount - 2f) + value1;
						}
					};
					action.ValueChange += v => progress_map.Numeric.Value = v;
					
					_activator.Action = new SequenceAction(
						action,
						new FuncIntervalAction(() => _activator.Stop(), true)
					);	
				}
				
				_activator.Start();
				// Adding the step back gives the value before the click; 0.8214286 equals 46/56,
				// so next is re-enabled whenever the bar was at or below the cap.
				if (val + (float)(1f / 84f) <= 0.8214286f)
                    next_step.StateMachine.SwitchToState("up");
            };

            // Without a QuestInfoGroup the bar and buttons keep their scene defaults.
            _gameStateMachine.Init.Entering += () =>
            {
                var response = _gameStateMachine.CurrentResponse;

                if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup"))
                    return;

                var collectGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
                var targetPosition = collectGroup.Positions[0].GetValueOrDefault();
                var currentQuestStep = collectGroup.CollectCount.GetValueOrDefault();
                _currentResponseQuestStep = collectGroup.CollectCount.GetValueOrDefault();
                var prevQuestStep = collectGroup.PreviousSymbolId.GetValueOrDefault();
                var jackpotValue = collectGroup.TotalJackPotWin.GetValueOrDefault();

                // Rounding to 8 decimals matches how the button handlers round their targets.
                progress_map.Numeric.Value = (float)Math.Round((double)(currentQuestStep / 84f), 8);

                var currentQuestNum = progress_map.Numeric.Value;

                // The bar was just set from this same step, so the difference is only rounding and
                // prev starts disabled.
                if (currentQuestNum - currentQuestStep / 84f <= 0.001)
                {
					prev_step.StateMachine.SwitchToState("dis");
                }
                else
                {
                    prev_step.StateMachine.SwitchToState("up");
                }

                if (currentQuestNum >= (float)(46f / 56f))
                {
                    next_step.StateMachine.SwitchToState("dis");
                }
                else
                {
                    next_step.StateMachine.SwitchToState("up");
                }
            };

        }

        /// <summary>
        /// Returns an immediate empty action when the response lacks either quest group, leaving
        /// CompleteQuest with nothing to play.
        /// </summary>
        private AbstractAction SaveSteps()
        {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "NextQuestInfoGroup"))
                return new EmptyIntervalAction(0);

            _group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NextQuestInfoGroup");
            // This can be null if the response has no QuestInfoGroup. In that case nothing plays.
            _prevGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestInfoGroup");
            if (_prevGroup == null)
                return new EmptyIntervalAction(0);

            var prevQuestStep = _prevGroup.CollectCount.GetValueOrDefault();

            // Switches the win step and the wheel for the previous step to "anim", then waits 500
            // ms.
            return new SequenceAction(
            new FuncIntervalAction(() =>
                    {
						_gameNode.FindById("win_step").StateMachine.SwitchToState("anim");
						_gameNode.FindById($"map_wheel_{prevQuestStep}").StateMachine.SwitchToState("anim");
                    }, true),
                new EmptyIntervalAction(500)
            );
        }

        /// <summary>
        /// Builds the quest move as one sequence: realign the bar, advance or reset it, then clear
        /// the saved groups.
        /// </summary>
        private AbstractAction CompleteQuest()
        {
			var response = _gameStateMachine.CurrentResponse;
			if (ReferenceEquals(_group, null) ||  ReferenceEquals(_prevGroup, null))
				return new EmptyIntervalAction(0);
			
            var list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction(0));
			
			var prevSymbolId = _group.PreviousSymbolId.GetValueOrDefault();
			var jackpotValue = _group.TotalJackPotWin.GetValueOrDefault();
			var questStep = _group.CollectCount.GetValueOrDefault();
			// Updated when the action is built, so the prev button's floor already reflects the
			// new step while the bar animates.
			_currentResponseQuestStep = _group.CollectCount.GetValueOrDefault();
			
			var prevQuestStep = _prevGroup.CollectCount.GetValueOrDefault();
			
			// If the player browsed away from the saved step, the bar first slides back to it over
			// 500 ms, updating both buttons on each frame.
			if (progress_map.Numeric.Value != prevQuestStep / 84f)
			{
			   var actionProcessBar = new InterpolateIntervalAction<float>
				{
					Duration = 500,
					StartValue = progress_map.Numeric.Value,
					EndValue = (float)Math.Round((double)(prevQuestStep / 84f), 8),
					InterpolateFunction = Pulse.MathHelper.LinearInterpolation
				};
				
				actionProcessBar.ValueChange += (pos) =>
				{
					progress_map.Numeric.Value = pos;
				
					var currentQuestNum = progress_map.Numeric.Value;

					if (currentQuestNum - prevQuestStep / 84f <= 0.001)
						prev_step.StateMachine.SwitchToState("dis");
					else
						prev_step.StateMachine.SwitchToState("up");

					if (currentQuestNum >= (float)(46f/56f))
						next_step.StateMachine.SwitchToState("dis");
					else
						next_step.StateMachine.SwitchToState("up");
				};
		
				list.Add(actionProcessBar);
				list.Add(new EmptyIntervalAction(500));
			}
			
            // Step 0 after step 84 means the map was completed; the bar slides from its current
            // value back to 0, after which prev is disabled and next enabled.
            if (questStep == 0 && prevQuestStep == MapItems)
            {
                var actionProcessBar = new InterpolateIntervalAction<float>
                {
                    Duration = 500,
                    StartValue = progress_map.Numeric.Value,
                    EndValue = (float)Math.Round((double)(questStep / 84f), 8),
                    InterpolateFunction = Pulse.MathHelper.LinearInterpolation
                };
				
				actionProcessBar.ValueChange += (pos) =>
				{
					progress_map.Numeric.Value = pos;
				};
				
				actionProcessBar.Done += () =>
				{
					prev_step.StateMachine.SwitchToState("dis");
					next_step.StateMachine.SwitchToState("up");
				};

                list.Add(actionProcessBar);
                list.Add(new EmptyIntervalAction(500));
            }
            else if (questStep > 0)
            {
                var actionProcessBar = new InterpolateIntervalAction<float>
                {
                    Duration = 500,
                    StartValue = prevQuestStep / 84f,
                    EndValue = (float)Math.Round((double)(questStep / 84f), 8),
                    InterpolateFunction = Pulse.MathHelper.LinearInterpolation
                };

                actionProcessBar.ValueChange += (pos) =>
                {
                    progress_map.Numeric.Value = pos;

                    var currentQuestNum = progress_map.Numeric.Value;

                    if (currentQuestNum - questStep / 84f <= 0.001)
                        prev_step.StateMachine.SwitchToState("dis");
                    else
                        prev_step.StateMachine.SwitchToState("up");

                    if (currentQuestNum >= (float)(46f/56f))
                        next_step.StateMachine.SwitchToState("dis");
                    else
                        next_step.StateMachine.SwitchToState("up");
                };

                list.Add(actionProcessBar);
                list.Add(new EmptyIntervalAction(500));
            }
			
			// Clearing both groups makes later spin entries return an empty action until SaveSteps
			// runs again.
			list.Add(new FuncIntervalAction(() =>
			{
				_group = null;
				_prevGroup = null;
			}, true));

            return new SequenceAction(list);
        }

    }
}
