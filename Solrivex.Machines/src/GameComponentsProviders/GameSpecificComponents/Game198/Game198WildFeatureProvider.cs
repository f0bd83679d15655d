/*
 * Plays the activated-wild feature after the reels stop. It reads the ActivatedWild special
 * symbols from the current response and builds one long action: it shuffles icons and arrow
 * directions on the wild's icon, shows frames over the affected cells, and transforms those cells'
 * symbols. CreateSubscriptions loads a smoke frame scene into every frame holder on Init. It also
 * appends a lazily built WildFeatureAction to the Stop state's enter action, so the feature is
 * assembled from the response when that action runs, after the earlier enter action. Frame helpers
 * take the first child of frame_holder_{reel}_{line} as the frame, so they rely on those holders
 * having been filled. Static helpers expose the arrow show/hide states for an icon, either applied
 * directly or returned as a state map.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Index = Pulse.Entities.Index;
    using Pulse.Fsm;
    using Pulse.Scene;
    using ReelEngine.Actions.Infra;
    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using ReelEngine;
    using reelengine.pcl;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
    using reelengine.pcl.src.GameComponents;
    using reelengine.pcl.src.GameComponentsProviders;
    using Slots.GameComponentsProviders.ExtendedComponents;
    using Slots.ReelsEngine;
    using Slots.ReelsEngine.Actions.NodeActions;
    using Game141;
    using Game178;
    using Game198;
    using Solrivex.Common.Util;
    internal class Game198WildFeatureProvider : ExtendedSlotGameComponentProvider
    {
        private MultiSceneReelsEngineV2 _reelsEngine;
        private Index _iconNodeIndex;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private ReelsSlotGameParams _slotParams;
        private readonly FlyActionHelper _flyActionHelper;
        private readonly Node _root;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly Index _drawableIndex;
        /// <summary>
        /// Supplies the configured pauses between the feature's phases.
        /// </summary>
        private readonly Game198Constants _config;

        /// <summary>
        /// One random source serves the icon tier, the decoy icons, the decoy directions and the
        /// decoy direction count.
        /// </summary>
        private readonly Random _random = new Random();
        /// <summary>
        /// Number of decoy icons rolled before the final one; IconSelectionAnimation sends them to
        /// nodes item0 up to item{_items-1} inside the meduza container.
        /// </summary>
        private readonly int _items = 4;

        public Game198WildFeatureProvider(ServiceContainer serviceContainer)
            : base(serviceContainer)
        {
            // The engine is cast directly, so a different engine type throws here; the services
            // fetched with as-casts become null instead when their type does not match.
            this._reelsEngine = (MultiSceneReelsEngineV2)this.Container.GetService<ISlotGameEngineProvider>().GameEngine;
            this._iconNodeIndex = this._reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            this._iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            this._slotParams = serviceContainer.GetService<IGameParams>() as ReelsSlotGameParams;
            this._flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            this._root = serviceContainer.GetService<ISlotGame>().GameNode;
            this._regularSpinSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            this._drawableIndex = this._reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            this._config = serviceContainer.GetService<Game198Constants>();

            // Subscriptions are made after every field they use has been set.
            this.CreateSubscriptions();
        }

        private void FillWithFrames()
        {
            // Visits every reel/line cell so each holder frame_holder_{reel}_{line} gets its own
            // loaded copy of smoke.scene, placed at the holder's origin; later lookups take it as
            // the holder's first child.
            for (var i = 0; i < this._reelsEngine.ReelConfig.ReelCount; i++)
            {
                for (var j = 0; j < this._reelsEngine.ReelConfig.LineCount; j++)
                {
                    var holder = this._root.FindById($"frame_holder_{i}_{j}");
                    var frame = this._flyActionHelper.LoadSceneToSlot("smoke.scene", true, 100000);
                    this._flyActionHelper.AddCreatedSceneToSlot(frame, Vector2D.Zero, holder);
                }
            }
        }

        private void CreateSubscriptions()
        {
            // The existing enter action runs first and the feature follows it; LazyAction defers
            // calling WildFeatureAction until the action runs, so the response is read then rather
            // than at construction.
            this._gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(this.WildFeatureAction)
            );

            // Frames are loaded each time the Init state is entered.
            this._gameStateMachine.Init.Entered += this.FillWithFrames;
        }

        private AbstractAction PlaceFrame(int reel, int line)
        {
            // The holder lookup happens when the action runs, not when it is built.
            return new LazyAction(() =>
            {
                var holder = _root.FindById($"frame_holder_{reel}_{line}");
                var frame = holder.Children[0] as Node;

                return new ChangeStateAction(frame, "show");
            });
        }

        private List<bool[]> GenerateRandomDirections(int count, bool[] final)
        {
            // Zero or negative counts give an empty list.
            if (count <= 0)
                return new List<bool[]>(0);

            var result = new List<bool[]>(count);
            bool[] prev = null;

            for (int i = 0; i < count; i++)
            {
                bool[] item;
                // Rerolls until the array differs from the previous one, the last array differs
                // from final, and no array equals Game198Constants.EmptyArrows. Example with count
                // 3: roll 1 only avoids EmptyArrows, roll 2 also avoids roll 1, and roll 3 also
                // avoids final, so the last decoy never matches the real result shown after it.
                do
                {
                    // One flag per arrow index, with the same length as final.
                    item = new bool[final.Length];
                    for (int j = 0; j < final.Length; j++)
                        item[j] = _random.Next(2) == 1;

                } while ((prev != null && item.SequenceEqual(prev))
                    || (i == count - 1 && item.SequenceEqual(final))
                    || item.SequenceEqual(Game198Constants.EmptyArrows));

                result.Add(item);
                prev = item;
            }

            return result;
        }

        private List<int> GenerateRandomIcons(int count, int final)
        {

            if (count <= 0)
                return new List<int>(0);

            var result = new List<int>(count);
            // -1 lies outside the rolled range, so the first icon has no repeat constraint.
            int prev = -1;

            for (int i = 0; i < count; i++)
            {
                int item;
                // Rerolls until the icon differs from the previous one and, in the last slot, from
                // final. Example: count 4, final 7 can give 5, 9, 5, 6, but never 7 last or the
                // same value twice in a row.
                do
                {
                    // Random.Next excludes its upper bound, so icons range from 4 to 10.
                    item = _random.Next(4, 11);

                } while (
                    item == prev
                    || (i == count - 1  && item == final));

                result.Add(item);
                prev = item;
            }

            return result;
        }

        private AbstractAction IconSelectionAnimation(Node iconRoot, int finalIcon)
        {
            // One of three variants is picked at random; its name is appended to meduza to form
            // the container state played below.
            var iconTypes = new List<string>() { "Low", "Medium", "High" };
            int index = _random.Next(iconTypes.Count);
            string type = iconTypes[index];
            // finalIcon is excluded from the last decoy slot, so the shuffle never ends on the
            // icon shown in itemFinal.
            var icons = GenerateRandomIcons(_items, finalIcon);

            var container = iconRoot.FindById("meduza");
            
            // These events are sent as soon as this method is called, while WildFeatureAction
            // builds the feature, not when the returned action runs.
            for (int i = 0; i < icons.Count; i++) 
            {
                container.FindById($"item{i}").SendEvent($"show_icon_{icons[i]}");
            }

            // itemFinal is looked up under iconRoot, not under the meduza container.
            iconRoot.FindById("itemFinal").SendEvent($"show_icon_{finalIcon}");

            // The activation sound is stopped and then played, after which the sequence waits for
            // the chosen container animation to finish.
            return new SequenceAction(
                new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("activation").Stop("stop"), true),
                new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("activation").Play("play"), true),
                new ChangeStateAndWaitDurationAction(container, "meduza" + type));
        }

        private AbstractAction AnimDirection(Node directionsSetNode, bool[] direction, string animPattern)
        {
            var actions = new List<AbstractAction>();

            // Adds one state change per true flag and runs them together, so the action lasts as
            // long as the longest one. Example: [true, false, true, false] with pattern
            // directions_{0}_show runs directions_0_show and directions_2_show in parallel.
            for (int i = 0; i < direction.Length; i++)
            {
                if (direction[i] == true)
                {
                    actions.Add(new ChangeStateAndWaitDurationAction(directionsSetNode, string.Format(animPattern, i)));
                }
            }

            return actions.ToParallel();
        }

        private AbstractAction BlinkAnimation(Node iconRoot, bool[] finalDirection)
        {
            var directionsSet = iconRoot.FindById("directionsSet");
            var arrowSound = _regularSpinSoundModel.GetSoundInstance("arrow");

            // After an initial stop, the arrow sound plays three times, each play preceded by a
            // BetweenArrowSoundsDuringBlink pause, alongside the blink.
            var soundsSeq = new SequenceAction(
                new FuncIntervalAction(() => arrowSound.Stop("stop"), true),
                new EmptyIntervalAction(_config.BetweenArrowSoundsDuringBlink),
                new FuncIntervalAction(() => arrowSound.Play("play"), true),
                new EmptyIntervalAction(_config.BetweenArrowSoundsDuringBlink),
                new FuncIntervalAction(() => arrowSound.Play("play"), true),
                new EmptyIntervalAction(_config.BetweenArrowSoundsDuringBlink),
                new FuncIntervalAction(() => arrowSound.Play("play"), true));

            // The blink animates only the arrows set in the final direction.
            return new ParallelAction(
                AnimDirection(directionsSet, finalDirection, "directions_{0}_blink_anim"),
                soundsSeq);
        }

        private AbstractAction DirectionSelectionAnimation(Node iconRoot, bool[] finalDirection)
        {
            // Built lazily, so the decoy count and the decoys are rolled when the action starts.
            return new LazyAction(() =>
            {
                // Next(3, 5) yields 3 or 4 decoy directions.
                var count = _random.Next(3, 5);
                var directions = this.GenerateRandomDirections(count, finalDirection);
                var directionsNode = iconRoot.FindById("directions");

                // The directions node animation runs first, then each decoy in turn.
                var actions = new List<AbstractAction> {
                    new ChangeStateAndWaitDurationAction(directionsNode, "directionsAnim"),
                };

                var arrowSound = _regularSpinSoundModel.GetSoundInstance("arrow");
                var directionsSetNode = iconRoot.FindById("directionsSet");

                // Each decoy plays the arrow sound, shows its arrows, holds for an interval of
                // 400, hides them and stops the sound.
                foreach (var direction in directions)
                {
                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() => arrowSound.Play("play"), true),
                        AnimDirection(directionsSetNode, direction, "directions_{0}_show_anim"),
                        new EmptyIntervalAction(400),
                        AnimDirection(directionsSetNode, direction, "directions_{0}_hide_anim"),
                        new FuncIntervalAction(() => arrowSound.Stop("stop"), true)));
                }

                // The final direction is shown last and not hidden, so it stays on the icon for
                // the blink that follows in ShowFramesAndDirections.
                actions.Add(new FuncIntervalAction(() => arrowSound.Play("play"), true));
                actions.Add(AnimDirection(directionsSetNode, finalDirection, "directions_{0}_show_anim"));
                actions.Add(new FuncIntervalAction(() => arrowSound.Play("stop"), true));
                var sequence = actions.ToSequence();

                return sequence;
            });
        }

        /// <summary>
        /// Shows the final direction's arrows on a cell's frame through the frame's
        /// directions_{i}_show states.
        /// </summary>
        private AbstractAction ShowDirectionOnFrame(int reel, int line, bool[] direction)
        {
            return new LazyAction(() =>
            {
                var holder = _root.FindById($"frame_holder_{reel}_{line}");
                var frame = holder.Children[0] as Node;

                return AnimDirection(frame, direction, "directions_{0}_show");
            });
        }

        /// <summary>
        /// Waits for the frame's hide state to finish; it is run from TransformHideFrame while the
        /// cell transforms.
        /// </summary>
        private AbstractAction HideFrame(int reel, int line)
        {
            return new LazyAction(() => {
                var holder = _root.FindById($"frame_holder_{reel}_{line}");
             
                var frame = holder.Children[0] as Node;

                return new SequenceAction(
                    new ChangeStateAndWaitDurationAction(frame, "hide")
                );
            });
        }


        /// <summary>
        /// Plays the frame's anim state and waits for it; WildFeatureAction runs these for every
        /// framed cell at once before the transforms.
        /// </summary>
        private AbstractAction AnimFrame(int reel, int line)
        {
            return new LazyAction(() => {
                var holder = _root.FindById($"frame_holder_{reel}_{line}");

                var frame = holder.Children[0] as Node;

                return new SequenceAction(
                    new ChangeStateAndWaitDurationAction(frame, "anim")
                );
            });
        }

        /// <summary>
        /// Applies the arrow states at once, without actions: directions is reset with
        /// directionsRecovery, then each arrow index gets its show or hide event through
        /// SendEventIfNeeded.
        /// </summary>
        public static void RevealDirections(Node iconNode, bool[] positions)
        {
            var dir = iconNode.FindById("directions");
            dir.SendEvent("directionsRecovery");

            var dirSet = iconNode.FindById("directionsSet");

            for (int i = 0; i < positions.Length; i++)
            {
                if (positions[i] == true)
                {
                    dirSet.SendEventIfNeeded($"directions_{i}_show");
                }
                else
                {
                    dirSet.SendEventIfNeeded($"directions_{i}_hide");
                }
            }
        }

        /// <summary>
        /// Returns, as node id to state list, the same states RevealDirections applies. Example:
        /// [true, false, true, false] gives directions -&gt; [directionsRecovery] and directionsSet
        /// -&gt; [directions_0_show, directions_1_hide, directions_2_show, directions_3_hide].
        /// Capacity 4 is only a starting size; longer arrays still get one entry per flag.
        /// </summary>
        public static Dictionary<string, List<string>> GetStates(bool[] positions)
        {
            var dict = new Dictionary<string, List<string>>();
            dict["directions"] = new List<string> { "directionsRecovery" };

            var states = new List<string>(4);
            for (int i = 0; i < positions.Length; i++)
            {
                if (positions[i] == true)
                {
                    states.Add($"directions_{i}_show");
                }
                else
                {
                    states.Add($"directions_{i}_hide");
                }
            }

            dict["directionsSet"] = states;
            return dict;
        }

        /// <summary>
        /// Sends a single hide event to the directions node; individual arrows are not reset.
        /// </summary>
        public static void HideDirections(Node iconNode)
        {
            var dir = iconNode.FindById("directions");
            dir.SendEvent("hide");
        }

        private AbstractAction ShowFramesAndDirections(
            bool isFreeSpins,
            AbstractAction showInitialFrames,
            AbstractAction showFinalFrames,
            AbstractAction showDirectionsOnIcon,
            AbstractAction showDirectionsOnFrame,
            AbstractAction blinkAnimation
        )
        {
            // In free spins the 1200 pause, the direction selection on the icon and the 400 pause
            // are skipped, so the blink follows the initial frames directly; the rest matches the
            // regular path.
            if (isFreeSpins)
            {
                return new SequenceAction(
                    showInitialFrames,
                    blinkAnimation,
                    new EmptyIntervalAction(600),
                    new ParallelAction(
                        showDirectionsOnFrame,
                        new SequenceAction(
                            new EmptyIntervalAction(_config.BetweenShowingArrowsOnInitialFramesAndShowingFinalFrames),
                            showFinalFrames)
                    ),
                    new EmptyIntervalAction(_config.BetweenShowingFinalFramesAndFramesAnim)
                );
            }

            // Regular order: initial frames, pause, direction selection on the icon, pause, blink,
            // pause, then arrows on the initial frames while the final frames appear after a
            // configured delay, and a closing configured pause.
            return new SequenceAction(
                showInitialFrames,
                new EmptyIntervalAction(1200),
                showDirectionsOnIcon,
                new EmptyIntervalAction(400),
                blinkAnimation,
                new EmptyIntervalAction(600),
                new ParallelAction(
                    showDirectionsOnFrame,
                    new SequenceAction(
                        new EmptyIntervalAction(_config.BetweenShowingArrowsOnInitialFramesAndShowingFinalFrames),
                        showFinalFrames)
                ),
                new EmptyIntervalAction(_config.BetweenShowingFinalFramesAndFramesAnim)
            );
        }

        private AbstractAction WildFeatureAction()
        {
            // All three lookups use the ActivatedWild marker. Directed entries are matched to
            // source cells by CollectCount and give target cells and a symbol. Directions gives
            // the wild's reel, symbols and arrow flags. Positions lists the source cells.
            var directedIcons = GetSpecialSymbolsByMarkerAndSubtype(
                this.CurrentResponse,
                "ActivatedWild",
                "Directed");

            var directions = GetSpecialSymbolsByMarkerAndSubtype(
                this.CurrentResponse,
                "ActivatedWild",
                "Directions").FirstOrDefault();

            var positions = GetSpecialSymbolsByMarkerAndSubtype(
                this.CurrentResponse,
                "ActivatedWild",
                "Positions").FirstOrDefault();

            // Without either entry nothing plays and the Stop state continues with a zero-length
            // action.
            if (directions == null || positions == null)
            {
                return new EmptyIntervalAction(0);
            }

            // CollectCount of the Directions entry serves as the wild's reel index here and as a
            // position key for the final Transform.
            var wildReel = directions.CollectCount.Value;
            var final = directions.SymbolId.Value;
            var prev = directions.PreviousSymbolId.Value;

            // The wild icon is the first stopped entity on that reel; its node holds the meduza,
            // itemFinal, directions and directionsSet children used below.
            var iconEntities = _reelsEngine.GetReelStopedEntities(wildReel, true).First();
            var iconNode = iconEntities.Get<Node>(_iconNodeIndex);

            // The icon shuffle ends on PreviousSymbolId.
            var startAnimation = IconSelectionAnimation(iconNode, prev);
            
            // A flag is true only where the response has 1; any other value gives false.
            var finalDirection = directions.Positions.Select(direction => direction == 1 ? true : false).ToArray();

            var directionsAction = DirectionSelectionAnimation(iconNode, finalDirection);

            var transforms = new Dictionary<int, AbstractAction>();

            // The dictionaries are keyed by position, so a cell reached more than once keeps only
            // the last action written for it; holdersPlacement frames source cells and
            // framesPlacement frames target cells.
            var framesAnimations = new List<AbstractAction>();
            var holdersPlacement = new Dictionary<int, AbstractAction>();
            var framesPlacement = new Dictionary<int, AbstractAction>();
            var animFramesPlacement = new Dictionary<int, AbstractAction>();
            var sourcePositions = positions.Positions.Select(position => position.Value).ToList();

            foreach (var sourceSymbol in sourcePositions)
            {
                // The Directed entry whose CollectCount equals this source position supplies the
                // targets and their new symbol; with no match only the source cell is handled.
                var transformGroup = directedIcons.FirstOrDefault(item => item.CollectCount == sourceSymbol);

                var position = sourceSymbol;
                var reel = _reelsEngine.GetReelByPosition(position);
                var line = _reelsEngine.GetLineByPosition(position);
                holdersPlacement[position] = PlaceFrame(reel, line);
                animFramesPlacement[position] = AnimFrame(reel, line);
                framesAnimations.Add(ShowDirectionOnFrame(reel, line, finalDirection));
                // Source cells transform into the Directions entry's SymbolId.
                transforms[position] = TransformHideFrame(position, directions.SymbolId.Value);

                if (transformGroup != null)
                {
                    foreach (var targetPosition in transformGroup.Positions)
                    {
                        var gpos = targetPosition.Value;
                        // Targets that are also source cells keep their source frame and symbol.
                        if (sourcePositions.Contains(gpos))
                            continue;

                        reel = _reelsEngine.GetReelByPosition(gpos);
                        line = _reelsEngine.GetLineByPosition(gpos);

                        framesPlacement[gpos] = PlaceFrame(reel, line);
                        animFramesPlacement[gpos] = AnimFrame(reel, line);

                        transforms[gpos] = TransformHideFrame(gpos, transformGroup.SymbolId.Value);
                    }
                }
            }

            // Set after the loop, so it replaces any entry already stored under that key; the
            // wild's own cell transforms to id 1300 without a frame hide.
            transforms[wildReel] = this.Transform(wildReel, 1300);

            // Counts as free spins only for a free-spin response that is neither the started event
            // nor the freeRespin round; only then is the direction selection on the icon skipped.
            var isFreeSpins = _gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin";

            // Order: icon shuffle, frames and arrows, frame anim on every framed cell, a
            // configured pause, the transform sound, then all transforms together.
            var transformAnimation = new SequenceAction(
                startAnimation,
                ShowFramesAndDirections(
                    isFreeSpins,
                    new SequenceAction(
                        new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("frame").Stop(""), true),
                        new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("frame").Play(""), true),
                        holdersPlacement.Values.ToList().ToParallel()),
                    new SequenceAction(
                        new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("frame").Stop(""), true),
                        new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("frame").Play(""), true),
                        framesPlacement.Values.ToList().ToParallel()),
                    directionsAction,
                    new SequenceAction(
                        new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("anticipation_icon").Stop("default"), true),
                        new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("anticipation_icon").Play("start"), true),
                        framesAnimations.ToParallel()),
                    this.BlinkAnimation(iconNode, finalDirection)),
                animFramesPlacement.Values.ToList().ToParallel(),
                new EmptyIntervalAction(_config.BetweenFramesAnimAndBeginTransform),
                new FuncIntervalAction(() =>
                    {
                        var transformSounds = _regularSpinSoundModel.GetSoundInstance("transform");
                        transformSounds.Stop("");
                        transformSounds.Play("");
                    }, true),
                transforms.Values.ToList().ToParallel()
                );

            return transformAnimation;
        }

        /// <summary>
        /// Создает entity для эффекта трансфера на позицию на которой сейчас лежит символ.
        /// </summary>
        private Entity CreateFakeTransformEntity(Entity originalEntity, int reel, int line)
        {
            // The fake takes the original's drawable id, so it shows the same symbol.
            var entityId = originalEntity.Get<int>(_drawableIndex);
            var newEntity = this._reelsEngine.CreateEntity(reel, line, entityId, this._iconResourceProvider, "TransformFakeEntity");

            // Copying the current Position places the fake exactly where the original is drawn
            // now.
            newEntity.AddComponent("Position", originalEntity.Get<Vector2D>(this._reelsEngine.EntityEngine.GetComponentIndex("Position")));

            return newEntity;
        }

        /// <summary>
        /// Делает анимацию полиморфинга, но принципиально использует другую анимацию трансфера. 
        /// </summary>
        private AbstractAction AnimateReplaceUsingFakeEntity(Entity originalEntity, Entity newEntity, string animName, int to)
        {
            // The fake covers the original while the original's id is replaced with to, so the
            // swap is hidden. After the fake's animation, the original reappears with the new
            // symbol and the fake is stopped, hidden and unregistered. The fake is registered only
            // when this first step runs.
            return new SequenceAction(
                new FuncIntervalAction(
                    () =>
                    {
                        newEntity.Register();
                        this._reelsEngine.StartAnimation(newEntity, animName);
                        newEntity.AddComponent("Visible", true);
                        originalEntity.AddComponent("Visible", false);

                        Game141.Game141HelperComponent.ReplaceEntityId(this._reelsEngine, this._iconResourceProvider, originalEntity, to);
                    }, true),
                new EmptyIntervalAction(this._reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, animName)),
                new FuncIntervalAction(
                    () =>
                    {
                        originalEntity.AddComponent("Visible", true);
                        this._reelsEngine.StopAnimation(newEntity, animName);
                        newEntity.AddComponent("Visible", false);
                        newEntity.Unregister();
                    }, true));
        }

        private AbstractAction TransformHideFrame(int position, int to)
        {
            var reel = _reelsEngine.GetReelByPosition(position);
            var line = this._reelsEngine.GetLineByPosition(position);
            var animationDuration = _reelsEngine.IconAnimationHelper.GetMaxAnimDurationOnFinalPosition(position, "transform");

            // The transform and the frame hide overlap; the hide starts
            // BetweenBeginTransformAndFramesHide after the transform begins.
            return new ParallelAction(
                this.Transform(position, to),
                new SequenceAction(
                    new EmptyIntervalAction(_config.BetweenBeginTransformAndFramesHide),
                    HideFrame(reel, line)
                )
            );
        }

        private AbstractAction Transform(int position, int to)
        {
            var reel = _reelsEngine.GetReelByPosition(position);
            var line = this._reelsEngine.GetLineByPosition(position);
            // Uses the first stopped entity in the cell; the fake entity is created here, when the
            // action is built, but is registered only when the animation starts.
            var entity = this._reelsEngine.GetStopedEntities(reel, line, true).First();
            var newEntity = CreateFakeTransformEntity(entity, reel, line);
            
            var transform = this.AnimateReplaceUsingFakeEntity(
                entity, newEntity, "transform", to
            );

            return transform;
        }
    }
}
