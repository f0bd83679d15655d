/*
 * Plays a random-wild reveal when the reels stop in a slot game. The constructor wraps the state
 * machine's Stop enter action with a lazily built action, and wraps that again so the wild icon
 * sound is stopped first. When Stop is entered, the action reads the current spin response and
 * creates wild icon entities at the positions listed in matching special symbol groups, then
 * animates them in. Optional per-reel light effects from a loaded scene run beside the wild
 * placement. Entering Accelerate removes the created wilds, and entering ImmediatelyStop hides the
 * effect scene and silences its sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
	using ReelsEngine = ReelEngine.GameComponents.ReelsEngine;

	/// <summary>
	/// Does all of its wiring in the constructor; after that it only reacts to state machine
	/// entries.
	/// </summary>
	public class Game67RandomWildOnStopAnimationProvider : GameComponentProvider
	{
		/// <summary>
		/// Second tag on every entity this provider creates, so the Accelerate handler removes only
		/// these wilds.
		/// </summary>
		private const string RandomWildMarker = "FeatureRandomWild";

		private readonly ReelsEngine _reelsEngine;

		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly IReelSoundModel _reelsSoundModel;
		private readonly IIconsSoundModel _iconSoundModel;

		private readonly string _marker;
		private readonly int _wildIconId;
		private readonly bool _useEffectScene;
		private readonly bool _useIconAnimDuration;
		private readonly string _effectStateName;
		private readonly string _stopEffectStateName;
		private readonly string _soundName;
		private readonly int _showIconsDelay;
		private readonly int _iconAnimationDelay;
		private readonly bool _animateAllReels;

		private readonly Node _reelEffectScene;
		/// <summary>
		/// Maps a reel index to the node whose state machine receives the light on and off events.
		/// Reels without a usable node have no key and get no light.
		/// </summary>
		private readonly Dictionary<int, Node> _reelEffectNodes;
		private readonly ISoundInstance _reelEffectSound;

		private readonly ISoundInstance _wildIconSound;

		/// <summary>
		/// Set when the feature banner is shown and cleared when its hide step is queued, within
		/// the same build.
		/// </summary>
		private bool _isAnimShown;

		public Game67RandomWildOnStopAnimationProvider(ServiceContainer container, string marker, int wildIconId, bool useEffectScene = false, bool runParallel = true, bool useIconAnimDuration = true, string reelEffectSceneName = null, string reelEffectNameFormat = null, string stateMachineNodeName = null, string effectStateName = null, string stopEffectStateName = null, string soundName = null, int showIconsDelay = 0, int iconAnimationDelay = 0, bool animateAllReels = false)
			: base(container)
		{
			_isAnimShown = false;
			_reelEffectNodes = new Dictionary<int, Node>();
			_marker = marker;
			_wildIconId = wildIconId;
			_useEffectScene = useEffectScene;
			_useIconAnimDuration = useIconAnimDuration;
			_effectStateName = effectStateName;
			_stopEffectStateName = stopEffectStateName;
			_soundName = soundName;
			_showIconsDelay = showIconsDelay;
			_iconAnimationDelay = iconAnimationDelay;
			_animateAllReels = animateAllReels;

			_reelsEngine = (ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
			_gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelsSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_iconSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

			_reelEffectSound = _reelsSoundModel.GetSoundInstance(_soundName);
			_wildIconSound = _iconSoundModel.GetIconSound(wildIconId);

			// On every entry to Accelerate, removes the entities tagged with both the marker and
			// RandomWildMarker, so wilds from the last stop do not stay on the reels.
			_gameStateMachine.Accelerate.Entered += () => _reelsEngine.RemoveEntitiesByFilter(_marker, RandomWildMarker);

			var stopState = _gameStateMachine.Stop;
			// LazyAction defers BuildRandomWildAction until Stop is entered, so it reads that
			// spin's response and not the one present at construction. The previous enter action
			// is read now, so it is kept inside the wrapper, or replaced by an empty action if
			// there was none.
			stopState.EnterAction = runParallel
				                        ? new ParallelAction(new LazyAction(() => BuildRandomWildAction()), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction())
				                        : new SequenceAction(new LazyAction(() => BuildRandomWildAction()), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

			// Wrapping after the assignment above makes the wild icon sound stop before both the
			// wild reveal and the original stop action begin.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(new FuncIntervalAction(() => _wildIconSound.Stop(""), true), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

			if (useEffectScene)
			{
				var contentManager = container.GetService<ISlotContentManagerProvider>();
				// If the scene fails to load, _reelEffectScene stays null and no effect nodes are
				// registered. The show step later checks for null before making it visible.
				if ((_reelEffectScene = contentManager.GetSlotContentManager().Load<Node>(reelEffectSceneName)) != null)
				{
					var gameNode = container.GetService<ISlotGame>().GameNode;
					gameNode.AddChild(_reelEffectScene);

					_reelEffectScene.DrawOrder = 849;

					var reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
					for (var i = 0; i < reelsConfig.ReelCount; ++i)
					{
						// The format takes the reel index; for example, a format of "light_{0}"
						// looks up "light_2" for reel 2.
						var effectNode = _reelEffectScene.FindById(string.Format(reelEffectNameFormat, i));
						if (effectNode != null)
						{
							// With no state-machine node name, the reel node itself must have a
							// state machine. Otherwise the named child is used, and only if it has
							// one. Each reel index is added at most once.
							if (string.IsNullOrEmpty(stateMachineNodeName) && effectNode.StateMachine != null)
							{
								_reelEffectNodes.Add(i, effectNode);
							}
							else
							{
								var subEffectNode = effectNode.FindById(stateMachineNodeName);
								if (subEffectNode != null && subEffectNode.StateMachine != null)
								{
									_reelEffectNodes.Add(i, subEffectNode);
								}
							}
						}
					}

					// Runs before the existing ImmediatelyStop action, hiding the scene and
					// sending the stop event to every registered reel node.
					_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(new FuncIntervalAction(() =>
					{
						_reelEffectSound.Stop("");
						_reelEffectScene.Visible = false;
						_reelEffectNodes.ForEach(node => node.Value.StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)));
					}, true), _gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction());
				}
			}
		}

		private AbstractAction BuildRandomWildAction()
		{
			// The spin button is disabled each time the action is built, including builds that
			// return an empty action below.
			var spinButtonController = Container.GetService<SpinViewController>();
			spinButtonController.DisableSpinButton(false);

			// Nothing happens unless the response has a group typed "randomWilds". The groups
			// actually used must also have the provider's marker as their type.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
			    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.All(g => g.Type != "randomWilds"))
			{
				return new EmptyIntervalAction();
			}

			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);
			if (groups == null || !groups.Any())
			{
				return new EmptyIntervalAction();
			}

			// Flattens the positions of all matching groups. A null position becomes 0 through
			// GetValueOrDefault.
			var positions = groups.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault())).ToList();
			if (!positions.Any())
			{
				return new EmptyIntervalAction();
			}

			// Both light lists start with one empty action, so the parallel actions built from
			// them are never empty when effects are off.
			var animateLightActions = new List<AbstractAction> { new EmptyIntervalAction() };
			var animateLightActionsOff = new List<AbstractAction> { new EmptyIntervalAction() };
			var featureActions = new List<AbstractAction>();

			var gameNode = Container.GetService<ISlotGame>().GameNode;
			var featureNode = gameNode.FindById("feature_item_2");

			// Outside free spins (no FreeSpinsInfo), the banner is shown, "feature_2" plays "anim"
			// for the duration of that state's enter action, and then it returns to "default".
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
			{
				_isAnimShown = true;

				featureActions.Add(new FuncIntervalAction(() =>
				{
					featureNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
				}, true));

				featureActions.Add(new FuncIntervalAction(() =>
				{
					gameNode.FindById("feature_2").StateMachine.SendEvent(new ParamEvent<string>("anim"));
				}, true));

				// The wait length is read from the "anim" state's enter action when the action is
				// built, not when it runs.
				featureActions.Add(new EmptyIntervalAction(((gameNode.FindById("feature_2").StateMachine.FindStateById("anim").EnterAction) as AbstractIntervalAction).Duration));

				featureActions.Add(new FuncIntervalAction(() =>
				{
					gameNode.FindById("feature_2").StateMachine.SendEvent(new ParamEvent<string>("default"));
				}, true));
			}

			if (_useEffectScene)
			{
				// Each reel gets one light, even with several wilds on it. A reel without an
				// effect node gets no light, but its wilds are still placed.
				var reels = positions.Select(p => _reelsEngine.GetReelByPosition(p)).Distinct().Where(reel => _reelEffectNodes.ContainsKey(reel)).ToList();

				// With _animateAllReels set, every reel that has an effect node lights up.
				// Otherwise only the reels holding wilds do.
				if (_animateAllReels)
				{
					var reelsForAnim = Enumerable.Range(0, (int)_reelsEngine.ReelConfig.ReelCount).Where(reel => _reelEffectNodes.ContainsKey(reel));
					animateLightActions = reelsForAnim.Select(reel => (AbstractAction)new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName)), true)).ToList();
					animateLightActionsOff = reelsForAnim.Select(reel => (AbstractAction)new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)), true)).ToList();
				}
				else
				{
					animateLightActions = reels.Select(reel => (AbstractAction)new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName)), true)).ToList();
					animateLightActionsOff = reels.Select(reel => (AbstractAction)new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)), true)).ToList();
				}

				// Stop then Play restarts the effect sound from the beginning, once per build,
				// after the light-on events.
				animateLightActions.Add(new FuncIntervalAction(() =>
				{
					_reelEffectSound.Stop("");
					_reelEffectSound.Play("");
				}, true));
			}

			var showWildActions = new List<AbstractAction>();
			foreach (var position in positions)
			{
				// Each position is turned into a reel and line, which place both the new wild
				// entity and the cached entities under it.
				var reel = _reelsEngine.GetReelByPosition(position);
				var line = _reelsEngine.GetLineByPosition(position);

				var entity = _reelsEngine.CreateEntity(reel, line, _wildIconId, _marker, RandomWildMarker);

				var positionComponent = _reelsEngine.InternalConfig.ReelsOffset[reel];
				entity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + positionComponent.X,
				                                             _reelsEngine.ReelConfig.SymbolSize.Y * line + positionComponent.Y));
				var entityCacheHolder = _reelsEngine.EntityCacheHolder;
				// Fetched now, when the action is built; these entities get the wild drawable 1000
				// ms after their step starts, so the reel cell itself turns wild.
				var entities = entityCacheHolder.GetAnimationEntities(reel, line, true);
				// Hidden until the show animation has started, so the wild does not appear before
				// its animation.
				entity.AddComponent("Visible", false);

				// Two branches run in parallel for each wild. One swaps the cell's icon after a
				// fixed 1000 ms wait. The other registers the entity, starts "show", makes it
				// visible and, if _useIconAnimDuration is set, stops "show" after its duration.
				showWildActions.Add(new ParallelAction(
				                                       new SequenceAction( // actions for changing icon on entity
				                                                          new EmptyIntervalAction(1000),
				                                                          new FuncIntervalAction(() =>
				                                                                                 {
					                                                                                 foreach (var ent in entities)
					                                                                                 {
						                                                                                 ent.AddComponent("DrawableIndex", _wildIconId);
					                                                                                 }
				                                                                                 }, true)),
				                                       new SequenceAction( // actions for showing entities
				                                                          new FuncIntervalAction(() => entity.Register(), true),
				                                                          new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, "show", false), true),
				                                                          new FuncIntervalAction(() => entity.AddComponent("Visible", true), true),
				                                                          _useIconAnimDuration
					                                                          ? new SequenceAction(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(_wildIconId, "show")),
					                                                                               new FuncIntervalAction(() =>
					                                                                                                      {
						                                                                                                      _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, "show", false);
					                                                                                                      }
						                                                                                               , true))
					                                                          : new EmptyIntervalAction(0)
				                                                          )
				                                      ));
			}

			// The banner hide step is queued only for builds that showed it, and the flag is reset
			// so it is not hidden twice.
			var hideAnimation = (AbstractAction)new EmptyIntervalAction();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null && _isAnimShown)
			{
				_isAnimShown = false;
				hideAnimation = new FuncIntervalAction(() =>
				                                       {
					                                       featureNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				                                       }, true);
			}

			// In free spins no banner steps exist, so an empty action keeps the first sequence
			// from being empty.
			if (featureActions.Count == 0)
			{
				featureActions.Add(new EmptyIntervalAction());
			}

			// The banner steps run first. Then the lights branch (scene visible, lights on, wait
			// _showIconsDelay, lights off) runs in parallel with the wilds branch, which waits
			// _iconAnimationDelay and then shows the wilds one after another. The banner hide runs
			// last.
			return new SequenceAction(new SequenceAction(featureActions),
			                          new ParallelAction(new SequenceAction(new FuncIntervalAction(() =>
			                                                                                       {
			                                                                                           if (_reelEffectScene != null)
			                                                                                           {
				                                                                                           _reelEffectScene.Visible = true;
			                                                                                           }
																								   }, true),
			                                                                new ParallelAction(animateLightActions),
			                                                                new EmptyIntervalAction(_showIconsDelay),
			                                                                new ParallelAction(animateLightActionsOff)),
			                                                    new SequenceAction(new EmptyIntervalAction(_iconAnimationDelay),
			                                                                       new SequenceAction(showWildActions)
				                                                    )
			                          ),
			                          hideAnimation
			                         );
		}
	}
}
