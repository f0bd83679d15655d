/*
 * Plays a pirate-ship feature when the reels stop: a selection wheel, cannon shots from a shooter
 * symbol that turn the hit cells into a new symbol, and a highlight of the win lines those changes
 * complete. The constructor chains two LazyAction-built sequences in front of the Stop state's
 * existing enter action, so on each stop the wheel sequence runs first, then the fire sequence,
 * then whatever Stop did before. Both builders read the current spin response's special symbol
 * groups by type string and turn them into timed trees of SequenceAction and ParallelAction.
 * Temporary overlay entities created with the RandomIcon filter carry the extra animations; they
 * are cleared after each icon change and again when the Accelerate state is entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110
{
	/// <summary>
	/// Holds no per-spin state between stops: each stop rebuilds its action trees from the response
	/// current at that moment.
	/// </summary>
	public class Game110PirateShipComponent
	{
		#region Fields

		/// <summary>
		/// Cast to the concrete ReelsEngine so the builders can reach its configs, entity cache and
		/// icon animation helper; the cast throws if the provider returns another engine type.
		/// </summary>
		protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;
		/// <summary>
		/// Its CurrentResponse is read each time a lazy action is built, and its Accelerate and
		/// Stop states receive the hooks set up in the constructor.
		/// </summary>
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		protected readonly ServiceContainer _container;
		private Node _gameNode;
		private bool _isLoaded;
		/// <summary>
		/// Loads a fresh cannon ball or wheel scene from the slot content manager every time one is
		/// needed.
		/// </summary>
		private ISlotContentManagerProvider _slotContentManagerProvider;
	    /// <summary>
	    /// Supplies the anim icons holder and slot node whose transforms turn reel-local symbol
	    /// positions into scene positions.
	    /// </summary>
	    protected readonly IGameResourcesProvider _gameResourceProvider;
		/// <summary>
		/// Source of the explosion sound played when a hit cell changes.
		/// </summary>
		protected readonly IReelSoundModel _reelsSoundModel;

		private static int _bezierSymbolSize;

		/// <summary>
		/// Every node with id fade_static_icons under the game node, found once here; during a fade
		/// pass each faded cell sends them the anim event.
		/// </summary>
		private List<Node> _fadeNodes;

		#endregion

		#region Constructor

		public Game110PirateShipComponent(ServiceContainer container)
		{
			_isLoaded = false;
			_container = container;

			var game = container.GetService<ISlotGame>();

			var gameNode = game.GameNode;
		    _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
		    _gameResourceProvider = container.GetService<IGameResourcesProvider>();
			_slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
			ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_gameNode = container.GetService<ISlotGame>().GameNode;

			// Entering Accelerate removes the overlay entities left from the previous stop before
			// the reels spin again.
			_gameStateMachine.Accelerate.Entered += () => ReelEngine.RemoveEntitiesByFilter("RandomIcon");
			// LazyAction defers BuildFireAction until Stop is entered, so it reads that spin's
			// response rather than whatever was current at construction.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(BuildFireAction), _gameStateMachine.Stop.EnterAction);
			// Wrapping a second time puts the wheel in front of the fire sequence, giving the
			// order wheel, fire, then the original Stop enter action; swapping these two lines
			// swaps the wheel and fire order.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(BuildWheelAction), _gameStateMachine.Stop.EnterAction);

			_fadeNodes = _container.GetService<ISlotGame>().GameNode.FindAllById<Node>("fade_static_icons");

			_bezierSymbolSize = (int)ReelEngine.InternalConfig.SymbolSize.X;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds the cannon sequence for the response's shootRoundGroup entries, or a zero-length
		/// action when there are none. It optionally fades the cells that are not held, plays a
		/// hide animation on no-shot cells that are not final, and then, for each group in turn,
		/// fires the shooter symbol, flies one ball per hit cell plus extra balls to random
		/// holders, changes the hit cells and plays the new win lines.
		/// </summary>
		private AbstractAction BuildFireAction()
		{
            List<AbstractAction> actions = new List<AbstractAction>();

            var group = _gameStateMachine.CurrentResponse;

            if (group.SpecialSymbolGroups == null
               || !group.SpecialSymbolGroups.Any(g => g.Type == "shootRoundGroup"))
                return new EmptyIntervalAction(0);

            // Several shootRoundGroup entries play one after another, because each adds its steps
            // to the same outer sequence.
            var fireGroups = group.SpecialSymbolGroups.Where(g => g.Type == "shootRoundGroup").ToList();

            var shootScenarios = new List<AbstractAction>();

            var noShotPosInits = group.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "noShotPositionsInit");

            var finalWinLineGroup = group.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "noShotPositionsFinal");

            // Cells listed as initial no-shot positions but not in the final set; each gets a
            // short hide animation below. Example: initial {1, 6, 11} and final {6} leave {1, 11}.
            var noShotPositions = noShotPosInits.Positions.Where(p => !finalWinLineGroup.Positions.Contains(p))
                                                     .ToList();

            {
                //wait for hold positions feed
                if (!group.SpecialSymbolGroups.Any(g =>
                    g.Type == "winSymbolSelectionGroup")
                    || group.SpecialSymbolGroups
                    .FirstOrDefault(g => g.Type == "winSymbolSelectionGroup")
                    .Positions.Count == 1)
                {
                    // BuildWheelAction runs this same fade pass when the selection group has more
                    // than one position, so here it runs only when that group is absent or holds
                    // exactly one.
                    for (int reelIndex = 0; reelIndex < group.ViewReels.Count; reelIndex++)
                    {
                        for (int symbIndex = 0; symbIndex < ReelEngine.InternalConfig.LineCount; symbIndex++)
                        {
                            // Shifts the loop index by the extra lines kept above the visible
                            // area; with AdditionalUpLines 1, symbIndex 0 maps to line -1.
                            int realSymbIndex = (int)(symbIndex - ReelEngine.InternalConfig.AdditionalUpLines);
                            int posIndex = ReelEngine.GetPosition(reelIndex, realSymbIndex);

                            // Cells that are neither initial no-shot positions nor the first
                            // group's shooter cell are faded. Each faded cell adds one action that
                            // sends anim to every fade node, so in parallel the fade nodes receive
                            // the event once per faded cell.
                            if ((!noShotPosInits.Positions.Contains(posIndex) &&
                                 (fireGroups.FirstOrDefault().PreviousPositions.FirstOrDefault() != posIndex)))
                            {
                                Entity entity = ReelEngine.GetReelStopedEntities(reelIndex, realSymbIndex, true).FirstOrDefault();

                                shootScenarios.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var fadeNode in _fadeNodes)
                                    {
                                        fadeNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }
                                },
                                true));
                            }
                            else
                            {
                                Entity entity = ReelEngine.GetReelStopedEntities(reelIndex, realSymbIndex, true).FirstOrDefault();
                                // Kept cells are raised to the top layer immediately, while the
                                // tree is being built, before any of it plays.
                                entity.AddComponent("TopLayerIcon", true);
                            }
                        }
                    }
                    actions.Add(new ParallelAction(shootScenarios));
                    // One-second pause after the fade before the no-shot icons and the cannon
                    // shots start.
                    actions.Add(new EmptyIntervalAction(1000));
                }

                var noMatchActions = new List<AbstractAction>();

                foreach (var noShotPos in noShotPositions)
                {
                    List<AbstractAction> iconActions = new List<AbstractAction>();
                    var reel = (int)(noShotPos % ReelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int)(noShotPos / ReelEngine.ReelConfig.ReelCount);
                    Entity sampleEntity = ReelEngine.EntityCacheHolder.GetAnimationEntities(reel, lineIndex, true).FirstOrDefault();
                    // The overlay copies the drawable of the cell's animation entity, so it shows
                    // the same symbol while it plays hide.
                    Entity entity = ReelEngine.CreateEntity(reel, lineIndex, sampleEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")), "RandomIcon");
                    Vector2D offset = ReelEngine.InternalConfig.ReelsOffset[reel];
                    // Placed at the cell's slot from the reel-config symbol size and that reel's
                    // offset; it stays hidden until its first action registers it and makes it
                    // visible.
                    entity.AddComponent("Position", new Vector2D(
                        ReelEngine.ReelConfig.SymbolSize.X * reel + offset.X,
                        ReelEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));
                    entity.AddComponent("Visible", false);
                    entity.AddComponent("TopLayerIcon", true);

                    iconActions.Add(new FuncIntervalAction(() =>
                    {
                        entity.Register();

                        ReelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "hide", true);
                        entity.AddComponent("Visible", true);

                        // Once the overlay is visible and on top, the original cell drops out of
                        // the top layer.
                        sampleEntity.RemoveComponent("TopLayerIcon");
                    }, true));
                    // The wait is read from the created entity while building, so it matches the
                    // length of its hide animation.
                    iconActions.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "hide")));
                    iconActions.Add(new FuncIntervalAction(() =>
                    {
                        entity.RemoveComponent("TopLayerIcon");
                        entity.AddComponent("Visible", false);
                        ReelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "hide", true);
                    }, true));

                    noMatchActions.Add(new SequenceAction(iconActions));
                }

                // Only added when there is at least one such cell, so no empty parallel step is
                // queued.
                if (noShotPositions.Count > 0)
                {
                    actions.Add(new ParallelAction(noMatchActions));
                }
            }

			foreach (var fireGroup in fireGroups)
            {
                // Shots beyond the hit cells fly to random fire holders; when CollectCount does
                // not exceed the number of positions no extra shots are made. Example:
                // CollectCount 5 with 3 positions gives 2 extra shots.
                var shootNumber = fireGroup.CollectCount - fireGroup.Positions.Count;

                // Symbol id the hit cells turn into, 0 when missing; it is passed as drawId to
                // CreateChangeIconAction.
                var topInstanceId = fireGroup.SymbolId.GetValueOrDefault();
                // The shooter cell is the group's first previous position; its stopped entity is
                // raised to the top layer so the fire animation draws over its neighbours.
                var fireOnPosition = fireGroup.PreviousPositions.FirstOrDefault().GetValueOrDefault();
                var fireOnReelIndex = ReelEngine.GetReelByPosition(fireOnPosition);
                var fireOnLine = ReelEngine.GetLineByPosition(fireOnPosition);
                Entity fireEntity = ReelEngine.GetReelStopedEntities(fireOnReelIndex, fireOnLine, true).FirstOrDefault();
                fireEntity.AddComponent("TopLayerIcon", true);

                List<AbstractAction> canonActions = new List<AbstractAction>();
                List<AbstractAction> hitActions = new List<AbstractAction>();
                List<AbstractAction> changeSymbolActions = new List<AbstractAction>();

                var leftestSymbolPosHit =
                    fireGroup.Positions.Min(p => ReelEngine.GetReelByPosition(p.GetValueOrDefault()));
				// Buckets the leftmost hit reel to 0, 2 or 4 (reels 0-1, 2-3, 4 and above), the
				// same buckets as shootTime below, so no shot's start wait goes negative. Example:
				// a leftmost hit on reel 3 gives 2 and a 200 ms delay.
				leftestSymbolPosHit = leftestSymbolPosHit >= 4 ? 4 : leftestSymbolPosHit >= 2 ? 2 : leftestSymbolPosHit >= 0 ? 0 : leftestSymbolPosHit;

                // Subtracted from every shot's start wait and from the icon-change wait, so the
                // earliest-bucket shots start at once and every impact coincides with the icon
                // changes.
                var hitAnimationDelay = 100 * leftestSymbolPosHit;

				for (int posIndex = 0; posIndex < fireGroup.Positions.Count; posIndex++)
                {
					//choosing move canon
					Node cannonBall = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
					// Each shot gets its own ball scene, drawn above everything with the maximum
					// draw order, put in its default state, hidden and attached under
					// contestMovingNode until its flight begins.
					if (cannonBall != null)
					{
						cannonBall.DrawOrder = int.MaxValue;
						if (cannonBall.StateMachine == null)
						{
							cannonBall.StateMachine = new ExclusiveState();
						}
						cannonBall.StateMachine.SendEvent(new ParamEvent<string>("default"));
						cannonBall.Visible = false;
						cannonBall.Active = true;
						_gameNode.FindById<BaseNode>("contestMovingNode")
							.AddChild(cannonBall);
					}

                    var shootOnReelIndex = ReelEngine.GetReelByPosition(fireGroup.Positions[posIndex].GetValueOrDefault());
                    // Farther reels start later but fly shorter: each shot lands shootTime −
                    // hitAnimationDelay + (1000 − shootTime) = 1000 − hitAnimationDelay ms after
                    // the cannon phase starts. Example with the leftmost hit on reel 2 (delay
                    // 200): a reel-5 shot waits 200 and flies 600, a reel-2 shot waits 0 and flies
                    // 800, and both land at 800.
                    int shootTime = shootOnReelIndex >= 4 ? 400 : shootOnReelIndex >= 2 ? 200 : 0;
                    // Flies from the offset shooter cell to the offset target cell, with X moving
                    // linearly and Y following the BezierInterpolationY arc.
                    var cannonScaleBullet =
                        new InterpolateIntervalAction<Vector2D>().WithParameters(
                            1000 - shootTime,
                            GetStartMovingScenePosition(fireOnPosition, GetStartPositionOffset()),
                            GetStartMovingScenePosition(fireGroup.Positions[posIndex].GetValueOrDefault(),
                                GetStartPositionOffset()),
                            BezierInterpolationY,
                            d => cannonBall.TransformModel.Position = d
                        );

					// Shots to reel index 5 travel in a straight line and end on the cell itself,
					// with no quarter-symbol offset.
					if (shootOnReelIndex == 5)
                    {
						cannonScaleBullet =
                        new InterpolateIntervalAction<Vector2D>().WithParameters(
                            1000 - shootTime,
                            GetStartMovingScenePosition(fireOnPosition, GetStartPositionOffset()),
                            GetStartMovingScenePosition(fireGroup.Positions[posIndex].GetValueOrDefault(), Vector2D.Zero),
                            Vector2D.LinearInterpolation,
                            d => cannonBall.TransformModel.Position = d
                        );
					}

					// The ball is shown and animated just before its flight, then reset, detached
					// and disposed when it lands, so each ball serves exactly one shot.
					canonActions.Add(new SequenceAction(
                        new EmptyIntervalAction(shootTime - hitAnimationDelay),
                        new FuncIntervalAction(() =>
                        {
                            cannonBall.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            cannonBall.Visible = true;
										}, true),
                        cannonScaleBullet,
                        new FuncIntervalAction(() =>
                        {
                            cannonBall.StateMachine.SendEvent(new ParamEvent<string>("default"));
											cannonBall.Visible = false;
											if (cannonBall.Parent != null)
											{
												// restore starting data. where we can modify transform model on next animation
												cannonBall.Parent.RemoveChild(cannonBall, ComponentRemoveMode.Dispose);
											}
											cannonBall.Dispose();
										}, true)
                    ));
                }

                var destinationPos = 0;
                while (destinationPos < shootNumber)
                {
                    //choosing move canon
                    Node cannonBall = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
                    if (cannonBall != null)
                    {
                        cannonBall.DrawOrder = int.MaxValue;
                        if (cannonBall.StateMachine == null)
                        {
                            cannonBall.StateMachine = new ExclusiveState();
                        }
                        cannonBall.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        cannonBall.Visible = false;
                        cannonBall.Active = true;
                        _gameNode.FindById<BaseNode>("contestMovingNode")
                            .AddChild(cannonBall);
                    }

                    Random random = new Random();
                    // Next(0, 9) excludes 9, so the target is one of fire_holder0 to fire_holder8.
                    int randomIndex = random.Next(0, 9);
                    Node destinationNode = _gameNode.FindById($"fire_holder{randomIndex}");

                    // Extra shots have no start wait and all fly for a fixed 800 ms, ending at the
                    // holder's position relative to the game node.
                    var cannonScaleBullet =
                        new InterpolateIntervalAction<Vector2D>().WithParameters(
                            800,
                            GetStartMovingScenePosition(fireOnPosition, GetStartPositionOffset()),
                            GetDestinationMovingScenePosition(destinationNode),
                            BezierInterpolationY,
                            d => cannonBall.TransformModel.Position = d
                        );

                    hitActions.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            cannonBall.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            cannonBall.Visible = true;
                        }, true),
                        cannonScaleBullet,
                        new FuncIntervalAction(() =>
                        {
                            cannonBall.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            cannonBall.Visible = false;
                            if (cannonBall.Parent != null)
                            {
                                // restore starting data. where we can modify transform model on next animation
                                cannonBall.Parent.RemoveChild(cannonBall, ComponentRemoveMode.Dispose);
                            }
                            cannonBall.Dispose();
                        }, true)
                    ));

                    destinationPos++;
                }

                // Each hit cell turns into the group's symbol through its own change-icon action,
                // and all of them run in parallel.
                foreach (var fadeHitPos in fireGroup.Positions)
                {
                    changeSymbolActions.Add(CreateChangeIconAction(fadeHitPos.GetValueOrDefault(), topInstanceId));
                }

                //fire creator

                actions.Add(new FuncIntervalAction(() => { ReelEngine.StartAnimation(fireEntity, "fire"); }, true));
                // Fire starts first; after 750 ms the shots fly while, after 1000 −
                // hitAnimationDelay ms more, the hit icons change and then the win-line highlight
                // plays. The fire animation stops only after this whole step finishes.
                // CreateNewWinLineAction is called while this tree is built, so its cell checks
                // read the symbols as they stand at that moment.
                actions.Add(new SequenceAction(
                    new EmptyIntervalAction(750),
                    new ParallelAction(
                        new ParallelAction(new ParallelAction(canonActions), new ParallelAction(hitActions)),
                        new SequenceAction(new EmptyIntervalAction(1000 - hitAnimationDelay),
                            new ParallelAction(changeSymbolActions),
                            new SequenceAction(CreateNewWinLineAction(fireGroup)))
                    )
                ));
				var delayTime = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(fireEntity, "fire") - (1000 - hitAnimationDelay);
				delayTime = delayTime < 0 ? 0 : delayTime;

                actions.Add(new FuncIntervalAction(() => { ReelEngine.StopAnimation(fireEntity, "fire"); }, true));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Builds the wheel sequence from the winSymbolSelectionGroup: it loads a wheel scene sized
        /// to the candidate count, labels its items, fades the cells that are not held, shows the
        /// wheel, stops it on the chosen symbol's slot, then hides and disposes it. Returns a
        /// zero-length action when the group is missing or has fewer than two positions.
        /// </summary>
        private AbstractAction BuildWheelAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            var group = _gameStateMachine.CurrentResponse;

            if (group.SpecialSymbolGroups == null
               || !group.SpecialSymbolGroups.Any(g => g.Type == "winSymbolSelectionGroup"))
                return new EmptyIntervalAction(0);

            var fireGroup = group.SpecialSymbolGroups.FirstOrDefault(g =>
                g.Type == "winSymbolSelectionGroup");

            if (fireGroup.Positions.Count <= 1) //Because first is index
                return new EmptyIntervalAction(0);

			// The scene name uses two fewer than the position count; example: 5 positions load
			// wheel_3_mobile.scene. That scene must contain item_0 up to item_4 plus wheel and
			// wheel_stop nodes.
			var wheelIcontsCount = fireGroup.Positions.Count - 2;

			//loadedWheel
			var wheelScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), $"wheel_{wheelIcontsCount}_mobile.scene");
            if (wheelScene != null)
            {
                wheelScene.DrawOrder = int.MaxValue;
                if (wheelScene.StateMachine == null)
                {
                    wheelScene.StateMachine = new ExclusiveState();
                }
                wheelScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                wheelScene.Visible = false;
                wheelScene.Active = true;
                _gameNode.FindById<BaseNode>("contestMovingNode")
                    .AddChild(wheelScene);
            }

            // Item i is sent icon_ followed by the i-th position value, so each wheel slot shows
            // the symbol id stored in that entry.
            for (int i = 0; i < fireGroup.Positions.Count; i++)
            {
                wheelScene.FindById($"item_{i}").StateMachine.SendEvent(new ParamEvent<string>($"icon_{fireGroup.Positions[i]}"));
            }

            // The wheel stops on the slot holding the group's SymbolId; IndexOf gives its first
            // occurrence.
            var stopIndex = fireGroup.Positions.IndexOf(fireGroup.SymbolId);

            var shootScenarios = new List<AbstractAction>();

			var noShotPosInits = group.SpecialSymbolGroups.FirstOrDefault(g =>
				g.Type == "noShotPositionsInit");

			var fireGroups = group.SpecialSymbolGroups.Where(g => g.Type == "shootRoundGroup").ToList();

			// Same fade pass as in BuildFireAction; kept cells here are also given a non-looping
			// anim start followed at once by a stop.
			for (int reelIndex = 0; reelIndex < group.ViewReels.Count; reelIndex++)
            {
                for (int symbIndex = 0; symbIndex < ReelEngine.InternalConfig.LineCount; symbIndex++)
                {
                    int realSymbIndex = (int)(symbIndex - ReelEngine.InternalConfig.AdditionalUpLines);
                    int posIndex = ReelEngine.GetPosition(reelIndex, realSymbIndex);

                    if ((!noShotPosInits.Positions.Contains(posIndex) &&
                         (fireGroups.FirstOrDefault().PreviousPositions.FirstOrDefault() != posIndex)))
                    {
                        Entity entity = ReelEngine.GetReelStopedEntities(reelIndex, realSymbIndex, true).FirstOrDefault();

						shootScenarios.Add(new FuncIntervalAction(() =>
						{
							foreach (var fadeNode in _fadeNodes)
							{
								fadeNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
							}
						},
						true));
					}
					else
					{
						Entity entity = ReelEngine.GetReelStopedEntities(reelIndex, realSymbIndex, true).FirstOrDefault();
						entity.AddComponent("TopLayerIcon", true);
						ReelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "anim", false);
						ReelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "anim", false);
					}
                }
            }
            actions.Add(new ParallelAction(shootScenarios));
            // One-second pause after the fade before the wheel appears.
            actions.Add(new EmptyIntervalAction(1000));

            actions.Add(new FuncIntervalAction(() =>
                {
                    wheelScene.Visible = true;
                    wheelScene.FindById($"wheel").StateMachine.SendEvent(new ParamEvent<string>("show"));
                }, true
                ));

            // Each wait length is the duration of the target state's enter action, read while
            // building; the state must exist and its enter action must be an interval action,
            // otherwise the cast yields null and reading Duration throws.
            actions.Add(new EmptyIntervalAction((wheelScene.FindById($"wheel").StateMachine.FindStateById("show")
                .EnterAction as AbstractIntervalAction).Duration));

            actions.Add(new FuncIntervalAction(() =>
                {
					wheelScene.FindById($"wheel_stop").StateMachine.SendEvent(new ParamEvent<string>($"stop_{stopIndex}"));
                }, true
                ));

			// The stop animation gets an extra 3000 ms so the chosen slot stays in view before the
			// wheel hides.
			actions.Add(new EmptyIntervalAction((wheelScene.FindById($"wheel_stop").StateMachine.FindStateById($"stop_{stopIndex}")
				.EnterAction as AbstractIntervalAction).Duration + 3000));

			//hide
			actions.Add(new FuncIntervalAction(() =>
                {
                    wheelScene.FindById($"wheel").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }, true
                ));

            actions.Add(new EmptyIntervalAction((wheelScene.FindById($"wheel").StateMachine.FindStateById("hide")
                .EnterAction as AbstractIntervalAction).Duration));

            // Cleanup returns the scene to its default state, detaches and disposes it, so the
            // next stop loads a fresh wheel.
            actions.Add(new FuncIntervalAction(() =>
                {
                    wheelScene.Visible = false;
                    wheelScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    if (wheelScene.Parent != null)
                    {
                        // restore starting data. where we can modify transform model on next animation
                        wheelScene.Parent.RemoveChild(wheelScene, ComponentRemoveMode.Dispose);
                    }
                    wheelScene.Dispose();
                }, true
                ));

            // Closing 700 ms pause before the fire sequence, which runs next in the Stop chain.
            actions.Add(new EmptyIntervalAction(700));

            return new SequenceAction(actions);
        }

        #endregion

        #region Feature Methods

        /// <summary>
        /// Turns one cell into drawId. One branch plays the show animation with the explosion sound
        /// on a new overlay entity; the other switches the cell's animation entities to −drawId
        /// and, one millisecond before show ends, to drawId. When both branches are done the
        /// RandomIcon overlays are cleared through the engine.
        /// </summary>
        public AbstractAction CreateChangeIconAction(int position, int drawId)
        {
            var actions = new List<AbstractAction>();

            var reel = (int)(position % ReelEngine.ReelConfig.ReelCount);
            var lineIndex = (int)(position / ReelEngine.ReelConfig.ReelCount);

            // The overlay is drawn with drawId + 30, kept separate from the index the cell itself
            // ends up with.
            Entity entity = ReelEngine.CreateEntity(reel, lineIndex, drawId + 30, "RandomIcon");
            Vector2D offset = ReelEngine.InternalConfig.ReelsOffset[reel];
            entity.AddComponent("Position", new Vector2D(
                ReelEngine.ReelConfig.SymbolSize.X * reel + offset.X,
                ReelEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));
            entity.AddComponent("Visible", false);

            // Fetched while building; the same entity list is changed by both timed steps of the
            // first branch.
            List<Entity> entities = ReelEngine.EntityCacheHolder.GetAnimationEntities(reel, lineIndex, true);

            actions.Add(new ParallelAction(
                new SequenceAction( //change model aps
                    new FuncIntervalAction(() =>
                    {
                        foreach (var ent in entities)
                        {
                            // The negative index holds for the show animation's length and is
                            // replaced by drawId 1 ms before show ends, so the cell already shows
                            // the new symbol when the overlay stops.
                            ent.AddComponent("DrawableIndex", -drawId);
                            ent.AddComponent("TopLayerIcon", true);
                            entity.AddComponent("TopLayerIcon", true);
                        }
                    }, true),
                    new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetAnimDurationByIconId(drawId, "show") - 1),
                    new FuncIntervalAction(() =>
                    {
                        foreach (var ent in entities)
                        {
                            ent.AddComponent("DrawableIndex", drawId);
                        }
                    }, true)
                ),
                new SequenceAction(
                    new FuncIntervalAction(() => entity.Register(), true),
                    new SequenceAction( //anim entity aps
                        new FuncIntervalAction(() =>
                        {
                            ReelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "show", false);
                        }, true),
                        new StopSoundAction(_reelsSoundModel.GetSoundInstance("icon_explosion")),
                        new PlaySoundAction(_reelsSoundModel.GetSoundInstance("icon_explosion")),
                        new FuncIntervalAction(() => entity.AddComponent("Visible", true), true),
                        new SequenceAction(
                             new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetAnimDurationByIconId(drawId, "show")),
                             new FuncIntervalAction(() => ReelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "show", true), true))
                    )
                )
            ));

            // Runs only after both branches finish, removing the overlays through the engine's
            // RandomIcon filter.
            actions.Add(new FuncIntervalAction(() => { ReelEngine.RemoveEntitiesByFilter("RandomIcon"); }, true));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Highlights symbols on win lines that the feature completes, and only when the group's
        /// SymbolId is 2; for any other id it returns a parallel step holding just a zero wait. The
        /// leading zero wait keeps the returned ParallelAction from ever being empty.
        /// </summary>
        public AbstractAction CreateNewWinLineAction(SpecialSymbolGroup group)
        {
            var featurePositions = group.Positions;
            var id = group.SymbolId;

            var spinResponse = _gameStateMachine.CurrentResponse;
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            List<int> changeIconIds = new List<int>();
            if (id == 2)
            {
                foreach (var line in spinResponse.WinLines)
                {
                    var positions = new List<int>();
                    var symbIndex = line.SymbolId;
                    // Walks the line's icons in order, accepting a cell whose current drawable
                    // equals the line's symbol, equals 2, or is a feature position, and stops at
                    // the first other cell. Example: line symbol 5 over drawables 5, 2, 7, 5
                    // accepts two cells and stops at 7.
                    foreach (var iconsIndex in line.IconsIndexes)
                    {
                        var reel = ReelEngine.GetReelByPosition(iconsIndex);
                        var lineIndex = ReelEngine.GetLineByPosition(iconsIndex);

                        var entityRes = ReelEngine.GetAnimationEntities(reel, lineIndex).FirstOrDefault();
                        var realValue =
                            entityRes.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                        if (realValue == symbIndex || realValue == 2 || featurePositions.Contains(iconsIndex))
                        {
                            positions.Add(iconsIndex);
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Three or more accepted cells count; the line's symbol is collected once if
                    // at least one accepted cell is neither on the top layer nor a feature
                    // position.
                    if (positions.Count > 2)
                    {
                        foreach (var position in positions)
                        {
                            var reel1 = ReelEngine.GetReelByPosition(position);
                            var lineIndex1 = ReelEngine.GetLineByPosition(position);

                            var entityRes = ReelEngine.GetAnimationEntities(reel1, lineIndex1).FirstOrDefault();

                            if (!entityRes.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("TopLayerIcon")) &&
                                !featurePositions.Contains(position) &&
                                !changeIconIds.Contains(line.SymbolId))
                            {
                                changeIconIds.Add(line.SymbolId);
                            }
                        }
                    }
                }

                // Every view cell showing a collected symbol gets its own light overlay, and all
                // overlays play in parallel.
                foreach (var iconId in changeIconIds)
                {
                    for (int reelIndex = 0; reelIndex < spinResponse.ViewReels.Count; reelIndex++)
                    {
                        for (int symbIndex = 0; symbIndex < spinResponse.ViewReels[reelIndex].Count; symbIndex++)
                        {
                            if (spinResponse.ViewReels[reelIndex][symbIndex] == iconId)
                            {
                                List<AbstractAction> iconActions = new List<AbstractAction>();
                                var posIndex = ReelEngine.GetPosition(reelIndex, symbIndex);

                                Entity symbolEntity =
                                    ReelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, symbIndex, true)
                                        .FirstOrDefault();

                                // Starts from the cell's current drawable and is hidden and on the
                                // top layer until its first action runs.
                                Entity newEntity = ReelEngine.CreateEntity(reelIndex, symbIndex,
                                    symbolEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")),
                                    "RandomIcon");
                                var offset = ReelEngine.InternalConfig.ReelsOffset[reelIndex];
                                newEntity.AddComponent("Position", new Vector2D(
                                    ReelEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X,
                                    ReelEngine.ReelConfig.SymbolSize.Y * symbIndex + offset.Y));
                                newEntity.AddComponent("Visible", false);
                                newEntity.AddComponent("TopLayerIcon", true);

                                iconActions.Add(new FuncIntervalAction(() =>
                                {
                                    // Chosen when the action runs: feature positions take the
                                    // group's SymbolId, other cells keep the drawable their entity
                                    // holds at that time.
                                    int newDrwId = featurePositions.Contains(posIndex) ? id.GetValueOrDefault() : symbolEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                    newEntity.AddComponent("DrawableIndex", newDrwId);
                                    newEntity.Register();
                                    ReelEngine.IconAnimationHelper.StartAnimOnEntity(newEntity, "light", true);
                                }, true));

                                // The overlay is registered and animating for 2 ms before it
                                // becomes visible.
                                iconActions.Add(new EmptyIntervalAction(2));
                                iconActions.Add(new FuncIntervalAction(() =>
                                {
                                    newEntity.AddComponent("Visible", true);
                                }, true));

                                iconActions.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "light")));

                                iconActions.Add(new FuncIntervalAction(() =>
                                {
                                    // After the light animation the original cell is raised to the
                                    // top layer and the overlay is hidden and stopped.
                                    symbolEntity.AddComponent("TopLayerIcon", true);
                                    newEntity.AddComponent("Visible", false);
                                    ReelEngine.IconAnimationHelper.StopAnimOnEntity(newEntity, "light", true);
                                }, true));

                                actions.Add(new SequenceAction(iconActions));
                            }
                        }
                    }
                }
            }

            return new ParallelAction(actions);
        }

        #endregion

        #region Utils

        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            var reelIndex = positionOnReels % (int)ReelEngine.ReelConfig.ReelCount;
            var line = positionOnReels / (int)ReelEngine.ReelConfig.ReelCount;
            var position = ReelEngine.EntityEngine.GetComponentIndex("Position");
            Entity entity = ReelEngine.GetReelStopedEntities(reelIndex, line, true).FirstOrDefault();
            Vector2D localPosition = entity.Get<Vector2D>(position);
            Vector2D reelPos = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            return localPosition * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + reelPos + offset;
        }

        /// <summary>
        /// Refreshes the world transforms of the holder and of the game node from their parents,
        /// then returns the holder's world position relative to the game node; both nodes need a
        /// parent.
        /// </summary>
        protected Vector2D GetDestinationMovingScenePosition(Node holder)
        {
            holder.TransformModel.CalculateWorldParams(holder.Parent.TransformModel);

            _gameNode.TransformModel.CalculateWorldParams(_gameNode.Parent.TransformModel);

            return holder.TransformModel.WorldPosition - _gameNode.TransformModel.WorldPosition;
        }

        /// <summary>
        /// Shot endpoints sit a quarter symbol width lower on X and a quarter symbol height higher
        /// on Y than the cell's reference point.
        /// </summary>
        protected virtual Vector2D GetStartPositionOffset()
        {
            return new Vector2D(-ReelEngine.InternalConfig.SymbolSize.X * 0.25f, ReelEngine.InternalConfig.SymbolSize.Y * 0.25f);
        }

        /// <summary>
        /// X moves linearly; Y is a quadratic Bezier whose control value is −|y1 − y2| / 2, used as
        /// an absolute coordinate. Example: from y 100 to y 300 the control is −100 and the
        /// midpoint (amount 0.5) is 25 − 50 + 75 = 50, below both ends.
        /// </summary>
        private static Vector2D BezierInterpolationY(Vector2D vector1, Vector2D vector2, float amount)
        {
            return new Vector2D(
                MathHelper.LinearInterpolation(vector1.X, vector2.X, amount),
                BezierInterpolation(vector1.Y, vector2.Y,
                    Math.Min(vector1.Y - vector2.Y, vector2.Y - vector1.Y) / 2, amount));
        }

        private static Vector2D BezierInterpolationX(Vector2D vector1, Vector2D vector2, float amount)
        {
            return new Vector2D(
                BezierInterpolation(vector1.X, vector2.X, vector1.X - _bezierSymbolSize * 4, amount),
                MathHelper.LinearInterpolation(vector1.Y, vector2.Y, amount));
        }

        /// <summary>
        /// Quadratic Bezier: amount 0 returns value1, amount 1 returns value2, and value3 is the
        /// control value the curve bends toward in between.
        /// </summary>
        private static float BezierInterpolation(float value1, float value2, float value3, float amount)
        {
            return (float)(Math.Pow(1 - amount, 2) * value1 + 2 * amount * (1 - amount) * value3 +
                           Math.Pow(amount, 2) * value2);
        }

        private static float BezierQuadInterpolation(float value1, float value2, float amount)
        {
            float value3 = value1 - (value2 - value1) / 3;
            float value4 = value1 - (value2 - value1) / 6;
            return (float)(Math.Pow(1 - amount, 3) * value1 + 3 * amount * Math.Pow(1 - amount, 2) * value3 +
                           3 * Math.Pow(amount, 2) * (1 - amount) * value4 + Math.Pow(amount, 3) * value2);
        }

        #endregion
    }
}
