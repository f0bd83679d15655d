/*
 * Builds the timed sound, blink and icon-animation actions that play for winning lines. The
 * constructor pulls the state machine, fast-spin provider and reels engine from the service
 * container. CreateAnimationActions turns each icon entity of one winning line into a lazy
 * start/stop sequence, stretches all of them to the longest duration and stores them as
 * WinLineAnimationAction. WinLineStopAnimationAction later applies substitute icons, clears the
 * static-animation flag and ends every stored action. The static helpers use only their arguments
 * and no instance state.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game113WinLineActionProvider : BaseWinLineActionProvider
	{
	

		protected readonly Pulse.Entities.Index _drawableIndex;
		/// <summary>
		/// Maps a drawable id to the substitute value attached on stop; when null, no substitution
		/// happens.
		/// </summary>
		protected readonly Dictionary<int, int> _substituteAnimatedIcons;

		protected readonly IconAnimationHelper _iconAnimationHelper;
		protected readonly ReelsEngine _reelEngine;

		protected bool _initialized;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly GameTimeAccelerationProvider _fastSpinsProvider;
		

		public Game113WinLineActionProvider(	Pulse.ServiceContainer container,
												Dictionary<int, int> iconsSoundPriority = null, 
												Dictionary<int, int> substituteAnimatedIcons = null, 
												Dictionary<int, int> substituteIconSound = null,
		                                        bool playIconSoundsWithStateMachine = false,
		                                        bool pauseBackSoundOnWinLines = false, List<int> pauseBackSoundIconsIdsList = null) :
			base(container, iconsSoundPriority,substituteIconSound,playIconSoundsWithStateMachine,pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList, null)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			// The explicit cast throws InvalidCastException if the provider's engine is not a
			// ReelsEngine.
			_reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
			_drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_substituteAnimatedIcons = substituteAnimatedIcons;
		}
		
		public static void ProcessMultiplier(Pulse.ServiceContainer container, int multiplier)
		{
			// A multiplier of 3 gives "x3"; 1 or less gives an empty string, which clears any
			// shown multiplier text.
			var multiplierText = multiplier > 1 ? string.Format("x{0}", multiplier) : string.Empty;
			var multiplierList = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");
			if (multiplierList != null)
			{
				multiplierList
					.Select(i => i as BitmapTextNode)
					.ForEach(i => i.Text = multiplierText);
			}
		}

		public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
		{
			// With no winning lines, an empty action keeps the caller's sequence shape without
			// playing a sound.
			if (!winLines.Any())
			{
				return new EmptyIntervalAction();
			}
			return new FuncIntervalAction(() => reelSoundModel.WinSound.Play());
		}
		
		public static AbstractIntervalAction StopWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
		{
			if (!winLines.Any())
			{
				return new EmptyIntervalAction();
			}
			return new FuncIntervalAction(() => reelSoundModel.WinSound.Stop());
		}
		
		public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
		{
			// The lines are added inside the lambda, so they reach the node only when the sequence
			// runs, not when it is built.
			return new SequenceIntervalAction(new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex)))),
											  new LineBlinkAction(linesNode, spinConfig));
		}

		public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
		{
			// Same as BlinkAllLines, but the blink takes fixed arguments instead of reading its
			// timing from spinConfig.
			return new SequenceIntervalAction(new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex)))),
											  new LineBlinkAction(linesNode, 100, 3));
		}

		protected override void CreateAnimationActions(Line winLine, string animName = "anim")
		{
			var maxIconDuration = 0;
			var allEntities = new List<Entity>();
			var res = new List<AbstractIntervalAction>();
			winLine.IconsIndexes.ForEach(i =>
				{
					// One icon index can map to several entities, and each gets its own action.
					var entities = _iconAnimationHelper.GetEntities(i);
					foreach (var entity in entities)
					{
						allEntities.Add(entity);
						var closureEntity = entity;
						
						// Duration is 300 only when fast spins are on and the game is in auto
						// spins or free spins; otherwise it is the entity's own animation length.
						var startAnimAct = new FuncIntervalAction(() =>
						{
							_iconAnimationHelper.StartAnimOnEntity(closureEntity, animName, false);	
						})
						{ Duration = _fastSpinsProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) ? 300 : _iconAnimationHelper.GetEntityAnimDuration(entity, animName) };

						// A zero animation length falls back to 2000, so the icon still stays on
						// screen for a visible time.
						if (startAnimAct.Duration == 0)
						{
							startAnimAct.Duration = 2000;
						}

						var funcIntervalAction = new FuncIntervalAction(() =>
						{
							_iconAnimationHelper.StopAnimOnEntity(closureEntity, animName,false);
						});
						ParallelIntervalAction parallelActionStart;
						ParallelIntervalAction parallelActionStop;
						// With an anim state machine present, start also sends "icon_" plus the
						// symbol id, e.g. "icon_7", and stop sends "default".
						if(_animStates == null)
						{
							parallelActionStart = new ParallelIntervalAction(startAnimAct);
							parallelActionStop = new ParallelIntervalAction(funcIntervalAction);
						}
						else
						{
							parallelActionStart = new ParallelIntervalAction(new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>(string.Format("icon_{0}", winLine.SymbolId)))),startAnimAct);
							parallelActionStop = new ParallelIntervalAction(funcIntervalAction, new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default"))));
						}
						// The sequence is built only when the lazy action runs. It plays the start
						// for its duration, stops, then flags the entity with ShowStaticAnimation.
						// Duration is set up front so the maximum below can be taken before the
						// sequence exists.
						var lazyAction = new LazyAction(() => new SequenceIntervalAction(new TimedIntervalAction(parallelActionStart,startAnimAct.Duration,1),
																												   parallelActionStop,
																												   new FuncIntervalAction(() => entity.AddComponent("ShowStaticAnimation",true)))){
							Duration = startAnimAct.Duration
						};
						res.Add(lazyAction);
					}
				}
			);

			// For durations 800 and 1200, every action becomes 1200 and AnimationDuration is 1200,
			// so all icons finish together. A line with no entities leaves res empty, and Max then
			// throws.
			maxIconDuration = res.Select(e => e.Duration).Max();
			res.ForEach(e => e.Duration = maxIconDuration);
			AnimationDuration = maxIconDuration;

			WinLineAnimationAction = new ParallelIntervalAction(res);
			// Substitution and flag removal run first, and the stored actions are ended only after
			// that.
			WinLineStopAnimationAction = new SequenceIntervalAction(new FuncIntervalAction(() =>
                         {
                                 allEntities.ForEach(e =>
                                 {
                                          // The drawable id read here is the key into the
                                          // substitute map.
                                          var drawableId = e.Get<int>(_drawableIndex);
                                          if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(drawableId))
                                          {
                                                  e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[drawableId]);
                                          }
                                          e.RemoveComponent("ShowStaticAnimation");
                                 });
                         }),
									new FuncIntervalAction(() =>
									{
										// Ending each lazy action stops any icon animation still
										// running from WinLineAnimationAction.
										res.ForEach(e => e.End());
									}));
		}
		
	}
}
