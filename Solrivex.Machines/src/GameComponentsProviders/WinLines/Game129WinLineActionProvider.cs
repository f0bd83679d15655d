/*
 * Builds the timed action trees that present a winning slot line: icon animations on the line's
 * final reel positions, win sounds, line blinking and a multiplier label. The overridden
 * CreateAnimationActions and CreateSoundActions fill the base provider's WinLineAnimationAction,
 * WinLineStopAnimationAction and AnimationDuration. The static helpers return standalone actions
 * for other callers. One shared check skips sounds and caps each icon animation at 300: fast spins
 * must be active together with either auto spins or "free" free spins whose event is not
 * "groupSwitched". The constructor resolves every service once from the container.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game129WinLineActionProvider : BaseWinLineActionProvider
	{        
        protected readonly ReelsEngine _reelEngine;
	    protected readonly IconAnimationHelper _iconAnimationHelper;
	    /// <summary>
	    /// Maps an animated icon id to the id written into a SubstituteIcon component once
	    /// animations stop; null turns substitution off.
	    /// </summary>
	    protected readonly Dictionary<int, int> _substituteAnimatedIcons;
	    protected readonly Pulse.Entities.Index _drawableIndex;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
	    protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
	    private readonly ServiceContainer _container;
	    protected bool _initialized;
	    
		public Game129WinLineActionProvider(ServiceContainer container, 
				Dictionary<int, int> iconsSoundPriority = null, Dictionary<int, int> substituteAnimatedIcons = null,
				Dictionary<int, int> substituteIconSound = null, bool playIconSoundsWithStateMachine = false, 
				bool pauseBackSoundOnWinLines = false, List<int> pauseBackSoundIconsIdsList = null)
            : base(container, iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine,
				pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			// The cast assumes the registered game engine is a ReelsEngine.
			_reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
		    // Later used to read each animated entity's int icon id for the substitution lookup.
		    _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_substituteAnimatedIcons = substituteAnimatedIcons;
		    
		}


		public static void ProcessMultiplier(ServiceContainer container, int multiplier)
		{
			// A multiplier of 1 or less clears the label, while 3 gives "x3".
			var multiplierText = multiplier > 1
				? $"x{multiplier}"
				: string.Empty;
			
			// Every node found for "multiplier" gets the same text, and a null result leaves
			// nothing to update.
			var multiplierIcons = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");
			multiplierIcons?
				.Select(i => i as BitmapTextNode)
				.ForEach(i => i.Text = multiplierText);
		}

		public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
		{
			// An empty list yields a no-op action, so callers can still put the result into a
			// sequence.
			if (!winLines.Any()) return new EmptyIntervalAction();
			return new FuncIntervalAction(() => reelSoundModel.WinSound.Play());
		}

        public static AbstractIntervalAction StopWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
		{
			if (!winLines.Any()) return new EmptyIntervalAction();
			return new FuncIntervalAction(() => reelSoundModel.WinSound.Stop());
		}
        
        public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // The lines are added to the node only when the sequence runs, and blinking then
            // follows the spin config's timing.
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => 
                    linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex)))),
                new LineBlinkAction(linesNode, spinConfig));
        }
        
        public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => 
                    linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex)))),
                new LineBlinkAction(linesNode, 100, 3));
        }
	    
		protected override void CreateSoundActions(Line winLine)
		{            
			// In accelerated auto spins or plain free spins no sound actions are built at all.
			if (_fastSpinsProvider.IsFastSpinsActive)
				if (_gameStateMachine.IsAutoSpins || (_gameStateMachine.CurrentResponse.IsFreeSpins &&
					_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "free" &&
					_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "groupSwitched"))
				{
					return;
				}

			if (_iconsSoundPriority != null) //Проигрываем звуки в зависимости от приоритета иконок
			{
				CreateSoundActionsUsingCustomPriority(winLine);
			}
			else //Проигрываем звуки с обычным приоритетом
			{
				// The regular path resets the priority to -1 before building.
				WinLineSoundPriority = -1;
				CreateSoundActionsUsingRegularPriority(winLine);
			}
		}

		protected override void CreateAnimationActions(Line winLine, string animName = "anim")
		{
			int maxIconDuration;
            var allEntities = new List<Pulse.Entities.Entity>();
            
			var res = new List<AbstractIntervalAction>();
			// Each entity at each icon position gets its own action, so a position that holds
			// several entities adds several actions.
			foreach (var curPos in winLine.IconsIndexes)
			{
				var entitiesByFinalPosition = _iconAnimationHelper.GetEntitiesByFinalPosition(curPos);

				foreach (var entity in entitiesByFinalPosition)
				{
				    allEntities.Add(entity);
				    
					var startAnimAct = new FuncIntervalAction(
						() => _iconAnimationHelper.StartAnimOnFinalPosition(curPos, animName))
					{
						Duration = _fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || 
						(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "groupSwitched") )
						    ? 300
                            : _iconAnimationHelper.GetMaxAnimDurationOnFinalPosition(curPos, animName)
					};
						
					var stopAnimAct = new FuncIntervalAction(
						() => _iconAnimationHelper.StopAnimOnFinalPosition(curPos, animName));

					ParallelIntervalAction parallelActionStart;
					ParallelIntervalAction parallelActionStop;
				    
					// With an animation state machine present, "icon_<SymbolId>" is sent alongside
					// the start and "default" alongside the stop.
					if (_animStates != null)
					{
					    var action = new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>($"icon_{winLine.SymbolId}")));
					    parallelActionStart = new ParallelIntervalAction(action, startAnimAct);
					    parallelActionStop = new ParallelIntervalAction(stopAnimAct, new FuncIntervalAction(()=>_animStates.StateMachine.SendEvent(new ParamEvent<string>("default"))));
					}
					else
					{
					    parallelActionStart = new ParallelIntervalAction(startAnimAct);
					    parallelActionStop = new ParallelIntervalAction(stopAnimAct);
					}

					// The sequence is built only when the action runs: it plays the start for its
					// duration, stops the animation and then flags the entity with
					// ShowStaticAnimation until the stop action clears the flag.
					var lazyAct = new LazyAction(() => new SequenceIntervalAction(
						new TimedIntervalAction(parallelActionStart, startAnimAct.Duration, 1),
						parallelActionStop,
						new FuncIntervalAction(() => entity.AddComponent("ShowStaticAnimation", true))))
					{
						Duration = startAnimAct.Duration
					};

					res.Add(lazyAct);
				}
			}

			// Durations are equalised to the longest, so 800 and 1200 both become 1200 and
			// AnimationDuration is 1200. The line must yield at least one entity, since Max on an
			// empty sequence throws.
			maxIconDuration = res.Select(e => e.Duration).Max();
			res.ForEach(e => e.Duration = maxIconDuration);
			
			AnimationDuration = maxIconDuration;
			WinLineAnimationAction = new ParallelIntervalAction(res);

		    // Runs only when stopping: each entity gets its mapped substitute icon if it has one
		    // and loses the static flag, and then every per-entity action is ended.
		    WinLineStopAnimationAction = new SequenceIntervalAction(new FuncIntervalAction(() => allEntities.ForEach(e =>
		    {
		        var icon = e.Get<int>(_drawableIndex);
                if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(icon))
                {
                    e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[icon]);
                }
		       e.RemoveComponent("ShowStaticAnimation");
		    })), new FuncIntervalAction(() => res.ForEach(e => e.End())));
		}
	}
}
