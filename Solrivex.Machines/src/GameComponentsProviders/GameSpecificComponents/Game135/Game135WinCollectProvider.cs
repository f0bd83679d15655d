/*
 * Builds the animated action sequences for a collect feature on the reels. When a spin stops,
 * prize icons whose positions appear in the response's first CollectPositions group are
 * highlighted, then flown one after another to the footer's total-win holder while the displayed
 * win climbs. At the end of free spins, all fifteen prizes get the same treatment, and uncollected
 * ones are first transformed to show their amounts. The constructor inserts these builders ahead
 * of the state machine's existing Stop and EndFreeSpins entry actions. The fly-and-count builders
 * share the _delay stagger and a pool of flying "feature.scene" nodes; reel positions are decoded
 * as column = position % ReelCount and row = position / ReelCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	/// <summary>
	/// The base class supplies _gameStateMachine, Container and CurrentResponse, which this class
	/// uses but does not declare; all of its visible work is scheduled through entry actions
	/// installed on that state machine.
	/// </summary>
	public class Game135WinCollectProvider : ResponseDependentGameComponentProvider
	{
	    protected readonly IIconModel _iconModel;
	    protected readonly ReelsEngine ReelEngine;
	    protected readonly IconAnimationHelper IconAnimationHelper;
	    protected readonly IIconsSoundModel _iconSoundModel;
	    protected readonly IReelSoundModel _reelsSoundModel;
	    protected readonly ServiceContainer _container;
	    /// <summary>
	    /// Starts null and is filled on first read of TotalWinController, so code here goes through
	    /// the property rather than this field.
	    /// </summary>
	    protected ITotalWinController _totalWinController;
        SlotSession _slotSession;
        /// <summary>
        /// Pool of idle flying scene nodes: CreateFsScene takes the first one and ReturnFsScene
        /// appends one, so the list holds only nodes not currently assigned to a flight.
        /// </summary>
        List<Node> _scenes;
        IGameResourcesProvider _gameResourceProvider;
        protected readonly IIconsNodeProvider _iconNodeProvider;

        private Node _root;
        private Node _gameNode;
        /// <summary>
        /// Only the bounding rect of the "slot_start_0" node is used; half its width and height are
        /// subtracted from the total-win holder's world position to give each flight its end point.
        /// </summary>
        private Node _icon_holder_0_0;
        /// <summary>
        /// Receives ResetJackpotValue calls when collected icons with drawable index 16 or 17
        /// finish their collect animation.
        /// </summary>
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        protected Game135SelectiveJackPotPopupProvider _jackPotPopupProvider;

        /// <summary>
        /// Resolves the controller from ITotalWinControllerProvider the first time a win is shown
        /// and caches it, so later reads skip the container lookup.
        /// </summary>
        protected ITotalWinController TotalWinController
	    {
	        get
	        {
	            if (_totalWinController == null)
	            {
	                _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
	            }
	            return _totalWinController;
	        }
	    }

	    /// <summary>
	    /// _delay is the start offset handed to the next prize and grows by 650 on each GetDelay
	    /// call; _counter counts those calls. Both are cleared only in the closing step of
	    /// StopEntered and ForceCollect, so the stagger restarts at 0 for the next run.
	    /// </summary>
	    int _delay = 0;
	    int _counter = 0;

	    public Game135WinCollectProvider(ServiceContainer container)
	        : base(container)
	    {
	        _container = container;
	        Node slotNode = Container.GetService<ISlotGame>().GameNode;

            _slotSession = container.GetService<SlotSession>();
            _gameNode = container.GetService<ISlotGame>().GameNode;

            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            // Held as the concrete GameResourcesProvider; its SlotNode first child and
            // AnimIconsHolder positions feed each flight's start point.
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

	        // Cast to ReelsEngine because the builders need its stopped-entity lookup, animation
	        // start/stop, ReelConfig and InternalConfig offsets.
	        this.ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
	        _iconModel = container.GetService<IIconModelProvider>().IconModel;
	        _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
	        _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Prepends to the existing Stop entry action: ShowIcons' highlight plays first, then
            // StopEntered's fly-to-total, then whatever was installed before. The builders are
            // handed over as delegates rather than called here, since each reads the response
            // current at that moment.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                   new LazyAction(this.ShowIcons),
                   new LazyAction(this.StopEntered),
                   _gameStateMachine.Stop.EnterAction);

            // End-of-free-spins order: transform uncollected prizes to show their values,
            // highlight all prizes, fly all of them to the total, then the previously installed
            // EndFreeSpins action.
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                   new LazyAction(this.ForceTransformIcons),
                   new LazyAction(this.ForceShowIcons),
                   new LazyAction(this.ForceCollect),
                   _gameStateMachine.EndFreeSpins.EnterAction);

            IconAnimationHelper = ReelEngine.IconAnimationHelper;

	        ISlotContentManagerProvider _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
	        _scenes = new List<Node>();

            _jackPotPopupProvider = _container.GetService<Game135SelectiveJackPotPopupProvider>();

            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
            // Looked up once; the fly end point depends on this node's size, so it must exist
            // under the game node when the provider is constructed.
            _icon_holder_0_0 = _gameNode.FindById<Node>("slot_start_0");
	    }

	    /// <summary>
	    /// With an empty pool, loads a new "feature.scene" node, draws it above everything with
	    /// Int32.MaxValue, removes its mask and attaches it to the game node; otherwise it pops the
	    /// first pooled node. StopEntered and ForceCollect call this for every prize while
	    /// building, before any flight has returned its node, so each prize in one build gets its
	    /// own node, and nodes returned at the end of a run are reused by later builds.
	    /// </summary>
	    private Node CreateFsScene()
	    {
            Node _fsHolder;

            if (_scenes.Count == 0)
            {
                ISlotContentManagerProvider _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
                _fsHolder = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
                _fsHolder.DrawOrder = Int32.MaxValue;
                _fsHolder.RemoveMask();
                _container.GetService<ISlotGame>().GameNode.AddChild(_fsHolder);
            }
            else
            {
                _fsHolder = _scenes.FirstOrDefault();
                _scenes.Remove(_fsHolder);
                return _fsHolder;
            }

            return _fsHolder;
        }

	    /// <summary>
	    /// Called as the last step of each prize's flight, after the node has been sent "default",
	    /// so the node goes back to the pool in its resting state.
	    /// </summary>
	    private void ReturnFsScene(Node fsScene)
	    {
	        _scenes.Add(fsScene);
	    }

	    /// <summary>
	    /// Returns the current stagger and then advances it by 650; the entity is not consulted.
	    /// Three prizes built in one pass get delays 0, 650 and 1300, and both the highlight and
	    /// the flight of each prize wait that long inside their parallel tracks.
	    /// </summary>
	    int GetDelay(Pulse.Entities.Entity entity)
	    {
	        int delay;
	        delay = _delay;
	        _counter++;
	        _delay += 650;
	        return delay;
	    }

	    /// <summary>
	    /// The same 650 for every entity, equal to the stagger step in GetDelay, so successive
	    /// flights start one flight-length apart.
	    /// </summary>
	    int GetFlyDuration(Pulse.Entities.Entity entity)
	    {
	        int duration;
	        duration = 650;
	        return duration;
	    }

        /// <summary>
        /// Builds two tracks over the collected prizes and runs them in parallel. allSeq plays
        /// "collect" on each prize's reel icons. winSeq flies a pooled scene from the icon's cell
        /// to the footer total and adds the prize to the displayed win when it lands. After a pause
        /// of 1000, it resets the stagger and settles the final total.
        /// </summary>
        protected virtual AbstractAction StopEntered()
	    {
            var response = _gameStateMachine.CurrentResponse;

            var collectGroups = response?.SpecialSymbolGroups?.Where(x => x.Type == "CollectPositions").ToList();

            // Both early exits return a zero-length action, so the Stop sequence moves straight on
            // to the previously installed entry action.
            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            else if (collectGroups == null || collectGroups.Count == 0 || collectGroups.FirstOrDefault().Positions == null || collectGroups.FirstOrDefault().Positions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // glowAnimation is sent "anim" on every arrival, and TotalWinHolder's world position
            // is the end of every flight.
            var footerNode = (Container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footerNode.FindById("glowAnimation");
            var TotalWinHolder = footerNode.FindById("TotalWinHolder");

            var allSeq = new List<AbstractAction>();

            // Each track starts with a zero-length action, so its ParallelAction has a child even
            // when no prize is collected.
            allSeq.Add(new EmptyIntervalAction(0));

            var winSeq = new List<AbstractAction>();

            winSeq.Add(new EmptyIntervalAction(0));

            // Each SymbolPrice group's prize sits at its first position; sorting by ascending
            // column, then ascending row, decides which prize gets delay 0. With ReelCount 5,
            // position 7 (column 2, row 1) comes before position 3 (column 3, row 0).
            var payGroups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
            payGroups.Sort((x, y) =>
            {
                var firstColumm = (int)(x.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var firstRow = (int)(x.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
                var secondColumm = (int)(y.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var secondRow = (int)(y.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);

                if (firstColumm > secondColumm)
                {
                    return 1;
                }
                else
                if (firstColumm < secondColumm)
                {
                    return -1;
                }
                else
                    if (firstColumm == secondColumm)
                {
                    if (firstRow > secondRow)
                    {
                        return 1;
                    }
                    else
                    if (firstRow < secondRow)
                    {
                        return -1;
                    }
                    else
                        return 0;
                }
                return 0;
            });

            // Sum of prizes at collected positions; the display starts at TotalWin minus this, so
            // adding each prize on arrival brings it back up. For example, TotalWin 500 with
            // collected prizes 100 and 50 starts at 350, then shows 450 and then 500.
            var symbolsWin = payGroups.Where(y => collectGroups.FirstOrDefault().Positions.Contains(y.Positions.FirstOrDefault())).Sum(x => x.TotalJackPotWin ?? 0.0);
            double totalWin = response.TotalWin - symbolsWin;

            // When some win remains, symbolsWin keeps the collected sum and adds every prize plus
            // the jackpotWin group's amount; this branch expects a jackpotWin group to exist.
            // Collected 150, all prizes 200 and jackpot 100 give 450, so with TotalWin 500 the
            // display starts at 50.
            if (totalWin > 0)
            {
                var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "jackpotWin");
                symbolsWin += payGroups.Sum(x => x.TotalJackPotWin ?? 0.0);
                symbolsWin +=  symbol.TotalJackPotWin ?? 0.0; 
                totalWin = response.TotalWin - symbolsWin;

            }

            // On a "free" group switch, or when freeRespin finishes while a "free" group exists,
            // the starting value comes from the feature's accumulated FreeSpinsInfo.TotalWin (0
            // when null) instead of this spin's total.
            if (response.IsFreeSpins && (response.FreeSpinsInfo.Name == "free") && (response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - symbolsWin;
            }
            if (response.IsFreeSpins && (response.FreeSpinsInfo.Name == "freeRespin") && (response.FreeSpinsInfo.Event == "finished"))
            {
                if (response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
                {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - symbolsWin;
                }
            }

            var resourceProvider = _container.GetService<IGameResourcesProvider>();
            var multiIconProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            foreach (var group in payGroups)
            {
                var currPosition = group.Positions.FirstOrDefault();
                // Only prizes whose first position is listed in the first CollectPositions group
                // are animated and flown; the others add nothing to either track.
                if (collectGroups.FirstOrDefault().Positions.Contains(currPosition))
                {
                    double iconWin = group.TotalJackPotWin ?? 0;

                    var columm = (int)(currPosition % ReelEngine.ReelConfig.ReelCount);
                    var row = (int)(currPosition / ReelEngine.ReelConfig.ReelCount);


                    // Every entity in the cell is animated, but durations are read from the first
                    // one only.
                    var entities = ReelEngine.GetStopedEntities(columm, row);
                    var entity2 = entities.FirstOrDefault();

                    // delay is taken once and shared by both tracks, so a prize's collect
                    // animation and its flight start at the same offset.
                    int animDuration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity2, "collect");
                    var flyDuration = GetFlyDuration(entity2);
                    int delay = GetDelay(entity2);

                    allSeq.Add(
                        new SequenceAction(
                            new EmptyIntervalAction(delay),
                            new FuncIntervalAction(() =>
                            {
                                foreach (var entity in entities)
                                {
                                    ReelEngine.StartAnimation(entity, "collect");
                                }
                            }),
                            new EmptyIntervalAction(animDuration),
                            new FuncIntervalAction(() =>
                            {
                                foreach (var entity in entities)
                                {
                                    ReelEngine.StopAnimation(entity, "collect");
                                    var ir = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                    // Returns the icon node to "static" only when its first active
                                    // state is something else, which avoids re-entering a state it
                                    // is already in.
                                    if (ir.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
                                    {
                                        ir.StateMachine.SendEvent(new ParamEvent<string>("static"));
                                    }
                                        // The reset runs per entity after its collect animation,
                                        // so it fires once for each entity in the cell whose
                                        // drawable index matches.
                                        int i = entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                        if (i == 16) _jackpotCounterProvider.ResetJackpotValue(3);
                                    if (i == 17) _jackpotCounterProvider.ResetJackpotValue(4);

                                }

                            })));

                   // The first child of SlotNode supplies the scale applied to the start point
                   // below.
                   var fsContainer = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

                // Start point: column × symbol width + that reel's offset + first slot child
                // position, plus the AnimIconsHolder position, and the same for rows. For example,
                // width 200, column 2, reel offset 10 and child x 50 give 460 before the holder is
                // added; the result is then multiplied by the first child's scale.
                var reelOffset = this.ReelEngine.InternalConfig.ReelsOffset[columm];
                var wl = new Vector2D(
                    (this.ReelEngine.ReelConfig.SymbolSize.X * columm) + reelOffset.X + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.X,
                    (this.ReelEngine.ReelConfig.SymbolSize.Y * row) + reelOffset.Y + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.Y)
                        + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                // Shifts the holder's world position back by half an icon holder, so the scene's
                // position lands that much up and left of the holder.
                var nW = TotalWinHolder.GetWorldPosition() - new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2, _icon_holder_0_0.BoundingRect.Height / 2);
                var wlInterval = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = flyDuration,
                    StartValue = new  Vector2D(
                    wl.X*fsContainer.Children[0].TransformModel.Scale.X, 
                    wl.Y*fsContainer.Children[0].TransformModel.Scale.Y),  
                    EndValue = new Vector2D(nW.X, nW.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                var fsScene = CreateFsScene();
                    
                // Each interpolated value moves the flying scene directly; the scene is captured
                // per prize, so concurrent flights never share a node.
                wlInterval.ValueChange += pos =>
                {
                    fsScene.TransformModel.Position = pos;
                };

                winSeq.Add(
                 new SequenceAction(
                        new EmptyIntervalAction(delay),
                        new FuncIntervalAction(() =>
                        {
                            fsScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }),
                        wlInterval,
                        new FuncIntervalAction(() =>
                        {
                            // totalWin is a single captured local shared by every prize in this
                            // build, so arrivals accumulate in delay order; the running total goes
                            // to AddCurrentWin as both arguments, with 600 as the last argument.
                            totalWin += iconWin;
                            var currentTotal = totalWin;
                            TotalWinController.AddCurrentWin(currentTotal, totalWin, 600);
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }),
                        new FuncIntervalAction(() =>
                        {
                            fsScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            ReturnFsScene(fsScene);
                        })
                  )
                );
            }
        }

            // Both tracks run side by side, so the whole collect lasts as long as the slowest
            // prize's sequence plus the 1000 pause before the final step.
            return
                new SequenceAction(
                    new ParallelAction(
                        new ParallelAction(winSeq),
                        new ParallelAction(allSeq)),
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                    {
                        _counter = 0;
                        _delay = 0;

                        // Recomputed here as the collected-only sum, because symbolsWin may have
                        // been enlarged in the branch above.
                        var collectedWin = payGroups.Where(y => collectGroups.FirstOrDefault().Positions.Contains(y.Positions.FirstOrDefault())).Sum(x => x.TotalJackPotWin ?? 0.0);
                        if (response.TotalWin - collectedWin > 0)
                        {
                            var jackpotSymbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "jackpotWin");
                            var allSymbolsWin = payGroups.Sum(x => x.TotalJackPotWin ?? 0.0) + (jackpotSymbol.TotalJackPotWin ?? 0.0);

                            // During free spins past their start, AddTotalWin gets
                            // FreeSpinsInfo.TotalWin minus all prizes and the jackpot, with the
                            // collected sum as its second argument; FreeSpinsInfo.TotalWin must
                            // have a value here because .Value is read.
                            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                            {
                                TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value - allSymbolsWin, collectedWin, 600);
                            }
                            else
                            {
                                // Outside that case, the spin's own TotalWin is shown directly.
                                TotalWinController.ShowTotalWin(response.TotalWin, 600);
                            }
                        }
                    }))
                 ;
        }

        /// <summary>
        /// Plays "collect2" on every collected prize at the same moment, with no stagger, wrapped
        /// by the "all_silver" sound. It runs before StopEntered, so the highlight finishes before
        /// any flight starts. It returns a zero-length action when nothing qualifies.
        /// </summary>
        protected virtual AbstractAction ShowIcons()
        {
            var response = _gameStateMachine.CurrentResponse;

            var collectGroups = response?.SpecialSymbolGroups?.Where(x => x.Type == "CollectPositions").ToList();

            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            else if (collectGroups == null || collectGroups.Count == 0 || collectGroups.FirstOrDefault().Positions == null || collectGroups.FirstOrDefault().Positions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var allSeq = new List<AbstractAction>();

            allSeq.Add(new EmptyIntervalAction(0));

            var payGroups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
            payGroups.Sort((x, y) => 
            {
                var firstColumm = (int)(x.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var firstRow = (int)(x.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
                var secondColumm = (int)(y.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var secondRow = (int)(y.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);

                if (firstColumm > secondColumm)
                {
                    return 1;
                } else
                if (firstColumm < secondColumm)
                {
                    return -1;
                } else
                    if (firstColumm == secondColumm)
                {
                    if (firstRow > secondRow)
                    {
                        return 1;
                    }
                    else
                    if (firstRow < secondRow)
                    {
                        return -1;
                    }
                    else
                        return 0;
                }

                return 0;
            });

            foreach (var group in payGroups)
            {
                var currPosition = group.Positions.FirstOrDefault();
                if (collectGroups.FirstOrDefault().Positions.Contains(currPosition))
                {
                    var columm = (int)(currPosition % ReelEngine.ReelConfig.ReelCount);
                    var row = (int)(currPosition / ReelEngine.ReelConfig.ReelCount);

                    var entities = ReelEngine.GetStopedEntities(columm, row);

                    int animDuration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "collect2");


                    allSeq.Add(
                        new SequenceAction(
                                new FuncIntervalAction(() =>
                            {
                                foreach (var entity in entities)
                                {
                                    ReelEngine.StartAnimation(entity, "collect2");
                                }
                            }),
                            new EmptyIntervalAction(animDuration)
,
                            new FuncIntervalAction(() =>
                            {
                                foreach (var entity in entities)
                                {
                                    ReelEngine.StopAnimation(entity, "collect2");
                                    var ir = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                    if (ir.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
                                        ir.StateMachine.SendEvent(new ParamEvent<string>("static"));
                                }

                            })));
                }
            }

            // More than one entry means at least one prize was added beyond the zero-length seed;
            // otherwise no sound is played.
            if (allSeq.Count() > 1) 
            return
                new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        // The sound is stopped before Play so that each run starts it afresh, and
                        // it is stopped again once all highlights end.
                        _reelsSoundModel.GetSoundInstance("all_silver").Stop("");
                        _reelsSoundModel.GetSoundInstance("all_silver").Play("");
                    }),
                    new ParallelAction(allSeq),
                    new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("all_silver").Stop("");
                    }));

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// True only when exactly 15 SymbolPrice groups exist, the feature is ending (either
        /// freeRespin has finished or the free group has switched) and the first CollectPositions
        /// group has positions. The groups are returned for the caller; a null response throws.
        /// </summary>
        private bool IsForcedCollectDue(out List<SpecialSymbolGroup> collectGroups, out List<SpecialSymbolGroup> priceGroups)
        {
            var response = _gameStateMachine.CurrentResponse;

            // Both out lists are assigned before any check, so callers receive them even when the
            // result is false.
            collectGroups = response?.SpecialSymbolGroups?.Where(x => x.Type == "CollectPositions").ToList();
            priceGroups = response?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
            {
                return false;
            }
            else if (priceGroups == null || priceGroups.Count == 0 || priceGroups.Count != 15)
            {
                return false;
            }
            else if (
                !(base.CurrentResponse.FreeSpinsInfo != null && base.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && base.CurrentResponse.FreeSpinsInfo.Event == "finished")
                && !(base.CurrentResponse.FreeSpinsInfo != null && base.CurrentResponse.FreeSpinsInfo.Name == "free" && base.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                )
            {
                return false;
            }
            else if (collectGroups == null || collectGroups.Count == 0 || collectGroups.FirstOrDefault().Positions == null || collectGroups.FirstOrDefault().Positions.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This runs only when IsForcedCollectDue holds: exactly 15 SymbolPrice groups and the
        /// feature is ending, either freeRespin has finished or the free group has switched. It
        /// highlights every prize, not just the collected ones.
        /// </summary>
        protected virtual AbstractAction ForceShowIcons()
        {
            // Outside the forced-collect case, a zero-length action lets EndFreeSpins continue
            // directly.
            if (!IsForcedCollectDue(out var collectGroups, out var priceGroups))
                return new EmptyIntervalAction(0);

            var allSeq = new List<AbstractAction>();

            allSeq.Add(new EmptyIntervalAction(0));

            // All prizes here play in parallel with no delay, so the sort changes only list order,
            // not timing.
            priceGroups.Sort((x, y) =>
            {
                var firstColumm = (int)(x.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var firstRow = (int)(x.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
                var secondColumm = (int)(y.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var secondRow = (int)(y.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);

                if (firstColumm > secondColumm)
                {
                    return 1;
                }
                else
                if (firstColumm < secondColumm)
                {
                    return -1;
                }
                else
                    if (firstColumm == secondColumm)
                {
                    if (firstRow > secondRow)
                    {
                        return 1;
                    }
                    else
                    if (firstRow < secondRow)
                    {
                        return -1;
                    }
                    else
                        return 0;
                }
                return 0;
            });

            // Unlike ShowIcons, there is no collect-position filter: all fifteen prizes are
            // highlighted.
            foreach (var group in priceGroups)
            {
                var currPosition = group.Positions.FirstOrDefault();

                var columm = (int)(currPosition % ReelEngine.ReelConfig.ReelCount);
                var row = (int)(currPosition / ReelEngine.ReelConfig.ReelCount);

                var entities = ReelEngine.GetStopedEntities(columm, row);

                int animDuration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "collect2");


                allSeq.Add(
                    new SequenceAction(
                            new FuncIntervalAction(() =>
                        {
                            foreach (var entity in entities)
                            {
                                ReelEngine.StartAnimation(entity, "collect2");
                            }
                        }),
                        new EmptyIntervalAction(animDuration)
,
                        new FuncIntervalAction(() =>
                        {
                            foreach (var entity in entities)
                            {
                                ReelEngine.StopAnimation(entity, "collect2");
                                var ir = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                if (ir.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
                                ir.StateMachine.SendEvent(new ParamEvent<string>("static"));
                            }

                        })));


            }

            if (allSeq.Count() > 1)
                return
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("all_silver").Stop("");
                            _reelsSoundModel.GetSoundInstance("all_silver").Play("");
                        }),
                        new ParallelAction(allSeq),
                        new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("all_silver").Stop("");

                        })
                        );

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Under the same conditions as ForceShowIcons (IsForcedCollectDue), this flies every
        /// prize to the total; the collected prizes are read from the first CollectPositions group.
        /// </summary>
        protected virtual AbstractAction ForceCollect()
        {
            // Shares the gate with ForceShowIcons, so the highlight and the flights either both
            // play or are both skipped.
            if (!IsForcedCollectDue(out var collectGroups, out var priceGroups))
                return new EmptyIntervalAction(0);

            var response = _gameStateMachine.CurrentResponse;

            var footerNode = (Container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footerNode.FindById("glowAnimation");
            var TotalWinHolder = footerNode.FindById("TotalWinHolder");

            var allSeq = new List<AbstractAction>();

            allSeq.Add(new EmptyIntervalAction(0));

            var winSeq = new List<AbstractAction>();

            winSeq.Add(new EmptyIntervalAction(0));

            priceGroups.Sort((x, y) =>
            {
                var firstColumm = (int)(x.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var firstRow = (int)(x.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
                var secondColumm = (int)(y.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                var secondRow = (int)(y.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);

                if (firstColumm > secondColumm)
                {
                    return 1;
                }
                else
                if (firstColumm < secondColumm)
                {
                    return -1;
                }
                else
                    if (firstColumm == secondColumm)
                {
                    if (firstRow > secondRow)
                    {
                        return 1;
                    }
                    else
                    if (firstRow < secondRow)
                    {
                        return -1;
                    }
                    else
                        return 0;
                }
                return 0;
            });

            // symbolsWin covers all fifteen prizes, and previousSymbolsWin covers only those
            // already at collected positions. With TotalWin 1000, all prizes 300 and collected
            // 100, the display starts at 600 and reaches 900 after the last arrival.
            var symbolsWin = priceGroups.Sum(x => x.TotalJackPotWin ?? 0.0);

            var previousSymbolsWin = priceGroups.Where(y => collectGroups.FirstOrDefault().Positions.Contains(y.Positions.FirstOrDefault())).Sum(x => x.TotalJackPotWin ?? 0.0);
            // When IsFreeSpins holds, a "free" group switch always replaces this value, because
            // the gate already requires that event or a finished freeRespin; a finished freeRespin
            // replaces it only when a "free" group exists.
            double totalWin = response.TotalWin - previousSymbolsWin -symbolsWin;
            if (response.IsFreeSpins && (response.FreeSpinsInfo.Name == "free") && (response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - symbolsWin;
            }
            if (response.IsFreeSpins && (response.FreeSpinsInfo.Name == "freeRespin") && (response.FreeSpinsInfo.Event == "finished"))
            {
                if (response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
                {
                    totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - symbolsWin;
                }
            }

            var resourceProvider = _container.GetService<IGameResourcesProvider>();
            var multiIconProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Every prize flies, so with fifteen prizes and _delay starting at 0, the delays run
            // from 0 to 9100 in steps of 650.
            foreach (var group in priceGroups)
            {
                var currPosition = group.Positions.FirstOrDefault();
                double iconWin = group.TotalJackPotWin ?? 0;

                var columm = (int)(currPosition % ReelEngine.ReelConfig.ReelCount);
                var row = (int)(currPosition / ReelEngine.ReelConfig.ReelCount);


                var entities = ReelEngine.GetStopedEntities(columm, row);
                var entity2 = entities.FirstOrDefault();

                int animDuration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity2, "collect");
                var flyDuration = GetFlyDuration(entity2);
                int delay = GetDelay(entity2);

                allSeq.Add(
           new SequenceAction(
                   new EmptyIntervalAction(delay),
                   new FuncIntervalAction(() =>
               {
                   foreach (var entity in entities)
                   {
                       ReelEngine.StartAnimation(entity, "collect");
                   }
               }),
               new EmptyIntervalAction(animDuration),
               new FuncIntervalAction(() =>
               {
                   foreach (var entity in entities)
                   {
                       ReelEngine.StopAnimation(entity, "collect");
                       var ir = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                       if (ir.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
                       {
                           ir.StateMachine.SendEvent(new ParamEvent<string>("static"));
                       }

                       int i = entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                       if (i == 16) _jackpotCounterProvider.ResetJackpotValue(3);
                       if (i == 17) _jackpotCounterProvider.ResetJackpotValue(4);


                   }

               })));


                var fsContainer = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

                var reelOffset = this.ReelEngine.InternalConfig.ReelsOffset[columm];
                var wl = new Vector2D(
                    (this.ReelEngine.ReelConfig.SymbolSize.X * columm) + reelOffset.X + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.X,
                    (this.ReelEngine.ReelConfig.SymbolSize.Y * row) + reelOffset.Y + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.Y)
                        + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                var nW = TotalWinHolder.GetWorldPosition() - new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2, _icon_holder_0_0.BoundingRect.Height / 2);
                var wlInterval = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = flyDuration,
                    StartValue = new Vector2D(
                    wl.X*fsContainer.Children[0].TransformModel.Scale.X,
                    wl.Y*fsContainer.Children[0].TransformModel.Scale.Y),
                    EndValue = new Vector2D(nW.X, nW.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };

                var fsScene = CreateFsScene();

                wlInterval.ValueChange += pos =>
                {
                    fsScene.TransformModel.Position = pos;
                };

                winSeq.Add(
                 new SequenceAction(
                   new EmptyIntervalAction(delay),
                   new FuncIntervalAction(() =>
                   {
                       fsScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                   }),
                   wlInterval,
                   new FuncIntervalAction(() =>
                   {
                       // Same shared running total as in StopEntered; each arrival adds its prize
                       // and passes the new total as both AddCurrentWin arguments.
                       totalWin += iconWin;
                       TotalWinController.AddCurrentWin(totalWin, totalWin, 600);
                       animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                   }),
                   new FuncIntervalAction(() =>
                   {
                       fsScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                       ReturnFsScene(fsScene);
                   })));

            }

            // Both tracks run in parallel, followed by a 1000 pause, after which the stagger is
            // reset for the next build.
            return
                new SequenceAction(
                    new ParallelAction(
                        new ParallelAction(winSeq),
                        new ParallelAction(allSeq)),
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() =>
                    {
                        _counter = 0;
                        _delay = 0;

                        // During free spins past their start, AddTotalWin receives the feature's
                        // accumulated total and the spin total minus the collected prizes;
                        // otherwise the spin total is shown.
                        if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                        {
                            TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value, response.TotalWin - previousSymbolsWin, 600);
                        }
                        else
                        {
                            TotalWinController.ShowTotalWin(response.TotalWin, 600);
                        }

                    }))
                 ;

        }

        /// <summary>
        /// First step of EndFreeSpins, behind the same fifteen-prize and event gate as
        /// IsForcedCollectDue, checked inline. Each prize not yet collected gets its amount written
        /// into its icon's "winText" nodes and plays "transform" with its sound. After all
        /// transforms finish, the jackpot popup's on-stop action runs, then the collected prizes
        /// and jackpot are added to the current win.
        /// </summary>
        protected virtual AbstractAction ForceTransformIcons()
        {
            var response = _gameStateMachine.CurrentResponse;

            var collectGroups = response?.SpecialSymbolGroups?.Where(x => x.Type == "CollectPositions").ToList();

            var price = base.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            if (base.CurrentResponse.SpecialSymbolGroups == null || base.CurrentResponse.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction(0);
            } else if (price == null || price.Count == 0 || price.Count != 15)
            {
                return new EmptyIntervalAction(0);
            }
            else if (
                !(base.CurrentResponse.FreeSpinsInfo != null && base.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && base.CurrentResponse.FreeSpinsInfo.Event == "finished")
                && !(base.CurrentResponse.FreeSpinsInfo != null && base.CurrentResponse.FreeSpinsInfo.Name == "free" && base.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                )
            {
                return new EmptyIntervalAction(0);
            }
            var allSeq = new List<AbstractAction>();

            allSeq.Add(new EmptyIntervalAction(0));

            var priceGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();

            foreach (var group in priceGroups)
            {
                    // Skips prizes already at collected positions; if the first CollectPositions
                    // group or its positions are missing, no prize is transformed.
                    if (
                        collectGroups != null
                        && collectGroups.FirstOrDefault() != null 
                        && collectGroups.FirstOrDefault().Positions != null
                        && !collectGroups.FirstOrDefault().Positions.Contains(group.Positions.FirstOrDefault()))
                    {

                    var currPosition = group.Positions.FirstOrDefault();

                    var columm = (int)(currPosition % ReelEngine.ReelConfig.ReelCount);
                    var row = (int)(currPosition / ReelEngine.ReelConfig.ReelCount);

                    var entities = ReelEngine.GetStopedEntities(columm, row);
                    var entity = entities.FirstOrDefault();

                    // Only the cell's first entity is read, animated and stopped here, unlike the
                    // collect builders, which animate every entity.
                    int animDuration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform");


                    allSeq.Add(
                        new SequenceAction(
                                new FuncIntervalAction(() =>
                            {
                                var iRdr = entity.Get<Node>
                                (ReelEngine.EntityEngine.GetComponentIndex("IconNode"));

                                var iRdrP = iRdr.FindAllById<BitmapTextNode>("winText");
                                if (iRdrP != null && iRdrP.Any())
                                {
                                    foreach (var ir in iRdrP)
                                    {
                                        // Each iteration's group is captured by its own closure,
                                        // so every icon shows its own prize, formatted by
                                        // FormatLongCoins1K with the arguments false and 0.
                                        ir.Text = NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin ?? 0, false, 0);
                                    }
                                }

                                ReelEngine.StartAnimation(entity, "transform");
                                _reelsSoundModel.GetSoundInstance("transform").Stop("");
                                _reelsSoundModel.GetSoundInstance("transform").Play("");
                            }),
                                new EmptyIntervalAction(animDuration),
                                new FuncIntervalAction(() =>
                            {
                                ReelEngine.StopAnimation(entity, "transform");
                                // The transform sound is stopped when each icon's animation ends.
                                _reelsSoundModel.GetSoundInstance("transform").Stop("");
                                var ir = entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                if (ir.StateMachine.GetActiveStates().FirstOrDefault().Id != "static")
                                {
                                    ir.StateMachine.SendEvent(new ParamEvent<string>("static"));
                                }
                            })));
                    }
            }

            var footerNode = (Container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            
            // Collected prizes plus the jackpotWin amount; this expects a jackpotWin group and a
            // first CollectPositions group with positions to exist in the response.
            var symbolsWin = priceGroups.Where(y => collectGroups.FirstOrDefault().Positions.Contains(y.Positions.FirstOrDefault())).Sum(x => x.TotalJackPotWin ?? 0.0);

            var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "jackpotWin");
            symbolsWin += symbol.TotalJackPotWin ?? 0.0; var animNode = footerNode.FindById("glowAnimation");

            // The popup runs only after every transform has finished, and the win is added only
            // after the popup's action ends; the glow plays together with that addition.
            return
                new SequenceAction(
                new ParallelAction(allSeq), 
                new SequenceAction(
                    _jackPotPopupProvider.GetController().BuildOnStopPopupAction(_gameStateMachine.CurrentResponse),
                    new FuncIntervalAction(()=>
                    {
                        TotalWinController.AddCurrentWin(symbolsWin, symbol.TotalJackPotWin ?? 0.0, 600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    })
                ));
        }
        
    }
}
