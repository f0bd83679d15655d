/*
 * Builds the animated action sequences for this game's special symbols: collecting free-spin icons
 * into a counter, collecting gold icons into a three-step panel that can change a block of reels,
 * and stacking one symbol across several reels under a multiplier overlay. Each public method only
 * assembles a tree of Pulse actions (sequences, parallel groups, timed waits and callbacks) and
 * returns it for the caller to run. The entities those actions touch are looked up while the tree
 * is being built, so the reels must already be stopped when a method is called. The panel node's
 * state machine is shared: CollectGoldIcons advances it, and ResetPanel and RecoverPanel set it
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine;
using IContentManager = Pulse.Content.IContentManager;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
    public class Game179StackedIconsComponent : FlyActionHelper
    {
        private Node _gameNode;
        protected ReelEngine.GameComponents.MultiSceneReelsEngine _reelsEngine;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        protected readonly ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly ReelEngine.GameComponents.IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Panel node whose state machine has counter_N and counter_activation_N states and holds
        /// the random_icon_0..2 slots used by the three-icon activation.
        /// </summary>
        private Node _golden_cleo_stm;
        /// <summary>
        /// Banner node that shows how many free spins were added.
        /// </summary>
        private Node _fs_add_stm;

        private TotalBetController _totalBetController;

        /// <summary>
        /// Resolved on first use rather than in the constructor, and cached after that.
        /// </summary>
        private TotalBetController TotalBetController
        {
            get
            {
                if (_totalBetController == null)
                {
                    _totalBetController = _container.GetService<ITotalBetControllerProvider>().Controller;
                }

                return _totalBetController;
            }
        }

        /// <summary>
        /// Cleared as soon as a stacking sequence is built, not when it starts running, and set
        /// back to true only by that sequence's final step.
        /// </summary>
        public bool AllFeaturesComplete = true;
        private Random _rnd = new Random();

        public Game179StackedIconsComponent(ServiceContainer container) : base(container)
        {
            _reelsEngine = (ReelEngine.GameComponents.MultiSceneReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _golden_cleo_stm = _gameNode.FindById("golden_cleo_stm");
            _fs_add_stm = _gameNode.FindById("fs_add_stm");
            _gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
            _slotContentManagerProvider = container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
            // Flight path for the inherited fly actions: a quadratic Bezier whose control point
            // sits at the midpoint of X and at half the start Y. For example, start (100, 400) and
            // end (300, 50) give the control point (200, 200).
            InterpolationFunction = (start, end, value) => Vector2D.SquaredBezieInterpolation(start, new Vector2D((start.X + end.X) / 2, start.Y / 2), end, value);
        }

        public void ResetPanel()
        {
            // Relies on the panel's state names following counter_N.
            _golden_cleo_stm.StateMachine.SwitchToState("counter_0");
        }

        public void RecoverPanel(int collectedCount)
        {
            // Jumps straight to the state for the given count, e.g. 2 becomes counter_2, without
            // playing through the earlier steps.
            _golden_cleo_stm.StateMachine.SwitchToState($"counter_{collectedCount}");
        }

        public AbstractAction CollectFreeSpinIcons(Game179FreeSpinsInfo info)
        {
            // With no info, returns a zero-length action so the caller can still chain it.
            if (info == null)
                return new EmptyIntervalAction(0);

            var seq = new List<AbstractAction>();
            var parList = new List<AbstractAction>();
            // Each position gets its own sequence, and all of these run in parallel, so every icon
            // animates at the same time.
            foreach (var position in info.Positions)
            {
                var intSeq = new List<AbstractAction>();
                // Resolved now, at build time, so the lambdas below capture this exact entity.
                var entity = _reelsEngine.GetReelStopedEntities(position).First();
                intSeq.Add(new FuncIntervalAction(
                    () =>
                    {
                        // The prize is chosen by the position's index in Positions, so PrizeCount
                        // must line up with Positions. IndexOf returns the first match, so a
                        // repeated position would take the first position's prize.
                        Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, info.PrizeCount[info.Positions.IndexOf(position)].ToString(),null,"icon_txt");
                        _reelsEngine.StartAnimation(entity, "FS");
                    }));
                // Holds for the full FS animation plus an extra 500 before the collect animation
                // starts.
                intSeq.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity,"FS") + 500));
                intSeq.Add(new FuncIntervalAction(
                    () => { _reelsEngine.StartAnimation(entity, "FS_collect") ;
                        // Stopping first restarts the shared collect sound from the start when
                        // several icons collect at once.
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                    }));

                // The same particles holder is the destination for every icon.
                var particlesNode = _gameNode.FindById("particles_holder");
                var transform = GetDestinationMovingScenePosition(particlesNode);


                // Item1 and Item2 are run one after the other, so the fly animation finishes
                // before the sound stops.
                var tuple = CollectFromIconToMachineHolder(position, transform, 0, false);

                intSeq.Add(tuple.Item1);
                intSeq.Add(tuple.Item2);
                intSeq.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                    }));
                
                


                parList.Add(new SequenceAction(intSeq));
            }

            // Everything below waits until all icons have finished flying.
            seq.Add(new ParallelAction(parList));

            seq.Add(new FuncIntervalAction(
                () =>
                {
                    // Every freespin_text label in the banner shows the total count from info.
                    _fs_add_stm.FindAllById<BitmapTextNode>("freespin_text")
                        .ForEach(t => t.Text = info.Count.ToString());
                    _fs_add_stm.StateMachine.SwitchToState("freespins_add");
                    // Updates the footer free-spin count at the moment the banner appears.
                    TotalBetController.UpdateFreeSpinsCountOnBeginFreeSpins();
                }));
            // Waits for the banner state's own duration before returning it to default.
            seq.Add(new EmptyIntervalAction(_fs_add_stm.StateMachine.GetStateDuration("freespins_add")));
            seq.Add(new FuncIntervalAction(() =>
            {
                _fs_add_stm.StateMachine.SwitchToState("default");
            }));

            seq.Add(new EmptyIntervalAction(500));

            var secondParList = new List<AbstractAction>();
            // A second parallel pass that plays the cleo animation on the same icons once the
            // banner has closed, then stops it.
            foreach (var position in info.Positions)
            {
                var intSeq = new List<AbstractAction>();
                var entity = _reelsEngine.GetReelStopedEntities(position).First();
                intSeq.Add(new FuncIntervalAction(
                    () =>
                    {
                        _reelsEngine.StartAnimation(entity, "cleo");
                    }));
                intSeq.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity,"cleo")));
                intSeq.Add(new FuncIntervalAction(
                    () => _reelsEngine.StopAnimation(entity, "cleo")));
                secondParList.Add(new SequenceAction(intSeq));
            }
            seq.Add(new ParallelAction(secondParList));


            return new SequenceAction(seq);
        }

        public AbstractAction CollectGoldIcons(List<Game179GoldIconsInfo> infos)
        {
            // A null or empty list yields a zero-length action.
            if (infos == null || !infos.Any())
                return new EmptyIntervalAction(0);

            var seq = new List<AbstractAction>();
            
            seq.Add(new FuncIntervalAction(
                () =>
                {
                    // Turns the reel fade off as the first step, before any icon flies.
                    _fadeReelsProvider.EnableFade(false);
                }));
            
            var parList = new List<AbstractAction>();
            var collectedCount = 0;
            foreach (var info in infos)
            {
                var intSeq = new List<AbstractAction>();
                var entity = _reelsEngine.GetReelStopedEntities(info.Position).First();
                // Staggers the icons by 300 per earlier icon: the first waits 0, the second 300,
                // the third 600.
                intSeq.Add(new EmptyIntervalAction(300 * collectedCount));
                collectedCount++;
                intSeq.Add(new FuncIntervalAction(
                    () => { _reelsEngine.StartAnimation(entity, "collect") ;
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                    }));

                // Each flight targets the holder matching that icon's count, so Count also picks
                // which counter slot it lands in.
                var mainCounter = _gameNode.FindById($"counter_holder_{info.Count}");
                var transform = GetDestinationMovingScenePosition(mainCounter);
                

                // Item1 is the flight itself; the panel is advanced between Item1 and Item2 so the
                // counter changes as the icon arrives.
                var tuple = CollectFromIconToMachineHolder(info.Position, transform, 0d, false, false, "gold_cleo.scene", "icon_txt", "collect", null, true, true, false, default(Vector2D), default(Vector2D), 0, null, 100000);

                intSeq.Add(tuple.Item1);
                intSeq.Add(new FuncIntervalAction(
                    () =>
                    {
                        _golden_cleo_stm.StateMachine.SwitchToState($"counter_{info.Count}");
                        _reelsEngine.StopAnimation(entity,"collect");
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                    }));
                intSeq.Add(tuple.Item2);
                // Waits for the counter state's animation so the next step does not cut it short.
                intSeq.Add(new EmptyIntervalAction(_golden_cleo_stm.StateMachine.GetStateDuration($"counter_{info.Count}")));
                
                // A count of 3 fills the panel and adds the activation steps to this icon's
                // sequence.
                if (info.Count == 3) // Collect all 3 icons
                {
                    // Runs immediately, while the tree is built, not when the action plays.
                    // Next(4, 11) has an exclusive upper bound, so icon_4 to icon_10 are loaded
                    // into random_icon_0 to random_icon_2.
                    for (var i = 1; i < 4; i++)
                    {
                        var icon = _slotContentManagerProvider.GetIconsContentManager().Load<Node>($"icon_{_rnd.Next(4,11)}.scene");
                        icon.RemoveMask();
                        ((Node)_golden_cleo_stm.FindById($"random_icon_{i-1}")).AddChild(icon);
                    }
                    intSeq.Add(new FuncIntervalAction(
                        () =>
                        {
                            // The activation state depends on UpgradeLevel, e.g. level 2 plays
                            // counter_activation_2.
                            _golden_cleo_stm.StateMachine.SwitchToState($"counter_activation_{info.UpgradeLevel}");
                        }));
                    intSeq.Add(new EmptyIntervalAction(_golden_cleo_stm.StateMachine.GetStateDuration($"counter_activation_{info.UpgradeLevel}")));
                    intSeq.Add(new FuncIntervalAction(
                        () =>
                        {
                            // Sets drawable 3 on reels 1 to 3, rows 0 to 3: twelve cells in all.
                            for (var i = 1; i < 4; i++)
                            {
                                for (var j = 0; j < 4; j++)
                                {
                                    var entity_i = _reelsEngine.GetReelStopedEntities(i, j).First();
                                    entity_i.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 3);
                                }
                            }
                            for (var i = 1; i < 4; i++)
                            {
                                // The children are copied before removal so they can still be
                                // disposed once the node has dropped them.
                                var list = ((Node)_golden_cleo_stm.FindById($"random_icon_{i - 1}")).Children.ToList();
                                ((Node)_golden_cleo_stm.FindById($"random_icon_{i - 1}")).RemoveAllChildren(ComponentRemoveMode.Remove);
                                foreach (var child in list)
                                {
                                    child.Dispose();
                                }
                                list.Clear();
                            }
                            // Returns the panel to empty, ready for the next collection.
                            _golden_cleo_stm.StateMachine.SwitchToState("counter_0");
                        }));
                }

                parList.Add(new SequenceAction(intSeq));
            }
            
            seq.Add(new ParallelAction(parList));
            
            return new SequenceAction(seq);
        }

        public AbstractAction StackIconsAndSpinWheel(Game179StackIconInfo info)
        {
            // Despite the name, this list is run as a sequence, step by step.
            var parList = new List<AbstractAction>();
            AllFeaturesComplete = false;
            // A temporary fake entity on the first reel's top row plays the combine animation
            // above the real icons and starts hidden.
            var newEntity = _reelsEngine.CreateEntity(info.FirstReel,0,info.SymbolId,(_iconResourceProvider as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider), new[] { "FakeEntity" });
            newEntity.Register();
            newEntity.AddComponent("Visible", false);
            var offset = _reelsEngine.InternalConfig.ReelsOffset[info.FirstReel];
            // Row 0, so X = symbol width × reel index + reel offset X, and Y is just the offset Y.
            newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X*info.FirstReel + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y*0 + offset.Y));

            // The multiplier overlay sits at the same point as the fake entity, shows the
            // multiplier in win_text, and stays hidden until the first step.
            var node = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(),"multiplier.scene");
            if (!node.IsInitialized) node.Initialize();
            node.Visible = false;
            node.TransformModel.Position = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X*info.FirstReel + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y*0 + offset.Y);
            node.FindById<BitmapTextNode>("win_text").Text = info.Multiplier.ToString();
            ((Node)_gameNode.FindById("anim_icons_holder")).AddChild(node);


            parList.Add(new FuncIntervalAction(
                () =>
                {
                    newEntity.AddComponent("Visible", true);
                    _reelsEngine.StartAnimation(newEntity, "combine");

                    node.Visible = true;
                    // Next(3) picks colour variant v0, v1 or v2, applied to every color_stm node.
                    var randomId = _rnd.Next(3);
                    node.FindAllById<Node>("color_stm").ForEach(e => e.StateMachine.SwitchToState($"v{randomId}"));

                    // The roll state matches the number of reels covered, e.g. FirstReel 1 and
                    // Reel 3 give roll3.
                    node.StateMachine.SwitchToState($"roll{info.Reel-info.FirstReel+1}");
                }));
            // Stops 10 short of the combine animation so the swap below happens just before it
            // ends.
            parList.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity,"combine") - 10));
            parList.Add(new FuncIntervalAction(() =>
            {
                for (var i = info.FirstReel; i <= info.Reel; i++)
                {
                    for (var j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                    {
                        var cur = _reelsEngine.GetReelStopedEntities(i,j).FirstOrDefault();
                        // Each cell gets SymbolId plus 4 per reel past the first plus its row. For
                        // example, SymbolId 20 on the second covered reel at row 2 gives 20 + 4 +
                        // 2 = 26.
                        cur.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"),info.SymbolId+(i-info.FirstReel)*4+j);
                    }
                }
            }, doActionOnEnd: true));
            parList.Add(new EmptyIntervalAction(10));
            parList.Add(new FuncIntervalAction(
                () =>
                { 
                    _reelsEngine.StopAnimation(newEntity, "combine");
                    newEntity.Unregister();
                    // Only the captured variable is cleared. The wait built below already read the
                    // entity's duration while the tree was being built.
                    newEntity = null;
                }));
            // Fills the rest of the roll. With combine 1000 and roll 2500, the waits add up to 990
            // + 10 + 1500 = 2500, so the final step lands as the roll ends.
            parList.Add(new EmptyIntervalAction(node.StateMachine.GetStateDuration($"roll{info.Reel-info.FirstReel+1}") - _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity,"combine")));
            parList.Add(new FuncIntervalAction(() =>
            {
                // The top-left cell of the stack switches to its mult state and takes the
                // multiplier text, replacing the overlay.
                var cur = _reelsEngine.GetReelStopedEntities(info.FirstReel, 0).FirstOrDefault();
                _reelsEngine.SwitchIconToState(cur, "mult");
                Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), cur, info.Multiplier.ToString(),null,"win_text");
                node.Visible = false;
                node.Deinitialize();
                node = null;
                // Marks the feature done only after the overlay is torn down.
                AllFeaturesComplete = true;
            }, doActionOnEnd: true));
            return new SequenceAction(parList);
        }

        public AbstractAction StackWilds(Game179StackIconInfo info)
        {
            // Builds the same sequence as StackIconsAndSpinWheel, step for step, from the same
            // info fields.
            var parList = new List<AbstractAction>();
            AllFeaturesComplete = false;
            // Hidden fake entity on the first reel's top row, used only to play combine.
            var newEntity = _reelsEngine.CreateEntity(info.FirstReel,0,info.SymbolId,(_iconResourceProvider as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider), new[] { "FakeEntity" });
            newEntity.Register();
            newEntity.AddComponent("Visible", false);
            var offset = _reelsEngine.InternalConfig.ReelsOffset[info.FirstReel];
            newEntity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X*info.FirstReel + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y*0 + offset.Y));
            
            // The overlay is loaded, positioned and filled now, then kept hidden until the first
            // step runs.
            var node = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(),"multiplier.scene");
            if (!node.IsInitialized) node.Initialize();
            node.Visible = false;
            node.TransformModel.Position = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X*info.FirstReel + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y*0 + offset.Y);
            node.FindById<BitmapTextNode>("win_text").Text = info.Multiplier.ToString();
            ((Node)_gameNode.FindById("anim_icons_holder")).AddChild(node);
            
            
            parList.Add(new FuncIntervalAction(
                () =>
                {
                    newEntity.AddComponent("Visible", true);
                    _reelsEngine.StartAnimation(newEntity, "combine");

                    node.Visible = true;
                    var randomId = _rnd.Next(3);
                    node.FindAllById<Node>("color_stm").ForEach(e => e.StateMachine.SwitchToState($"v{randomId}"));

                    // The number of reels spanned picks the roll state, e.g. roll2 for two reels.
                    node.StateMachine.SwitchToState($"roll{info.Reel-info.FirstReel+1}");
                }));
            parList.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity,"combine") - 10));
            parList.Add(new FuncIntervalAction(() =>
            {
                for (var i = info.FirstReel; i <= info.Reel; i++)
                {
                    for (var j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                    {
                        var cur = _reelsEngine.GetReelStopedEntities(i,j).FirstOrDefault();
                        // Uses the same 4-per-reel stride plus row offset as the stacked-icons
                        // version.
                        cur.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"),info.SymbolId+(i-info.FirstReel)*4+j);
                    }
                }
            }, doActionOnEnd: true));
            parList.Add(new EmptyIntervalAction(10));
            parList.Add(new FuncIntervalAction(
                () =>
                { 
                    _reelsEngine.StopAnimation(newEntity, "combine");
                    newEntity.Unregister();
                    newEntity = null;
                }));
            // Reads the combine duration at build time, before the step above clears newEntity, so
            // the total again matches the roll state's duration.
            parList.Add(new EmptyIntervalAction(node.StateMachine.GetStateDuration($"roll{info.Reel-info.FirstReel+1}") - _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity,"combine")));
            parList.Add(new FuncIntervalAction(() =>
            {
                var cur = _reelsEngine.GetReelStopedEntities(info.FirstReel, 0).FirstOrDefault();
                _reelsEngine.SwitchIconToState(cur, "mult");
                Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), cur, info.Multiplier.ToString(),null,"win_text");
                node.Visible = false;
                node.Deinitialize();
                node = null;
                // Restores the flag that was cleared when this sequence was built.
                AllFeaturesComplete = true;
            }, doActionOnEnd: true));
            return new SequenceAction(parList);
        }
    }
}
