/*
 * Plays the hold-and-win sequence that runs when the game state machine enters its end-of-scatter
 * state, after whatever that state already did. The sequence is built from the current spin
 * response. It shows the respin count, then overlays one animated feature scene per held position,
 * labelled with a win and with bet multiples. It then swaps the held cells to new symbol entities,
 * writes collected win values onto price symbols, and finally shows the respin count minus one.
 * Overlay scenes are created while the sequence is built and kept hidden in a shared list; later
 * steps of the same sequence reveal them, then detach and dispose of them. If the response has no
 * hold-positions group, nothing plays.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Util;
using reelengine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Content;
using Pulse.Components;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngine.NetAPI;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using Index = Pulse.Entities.Index;
    public class Game107RespinTextController
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly Node _root;
        private SlotSession _slotSession;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Index _iconValueDescriptionIndex;
        protected Index _singleSpinningIndex;

        /// <summary>
        /// Looked up by id under the game root on first read and cached. Because of the
        /// null-coalescing assignment, a missing node leaves the field null and the search repeats
        /// on the next read.
        /// </summary>
        private BitmapTextNode RespinTextNode
        {
            get { return _respinTextNode ?? (_respinTextNode = _root.FindById<BitmapTextNode>("respin_text")); }
        }

        /// <summary>
        /// Same lazy, cached lookup as RespinTextNode, for the node whose state machine receives
        /// the "anim" event.
        /// </summary>
        private Node RespinNode
        {
            get { return _respinNode ?? (_respinNode = _root.FindById("respin")); }
        }

        private ServiceContainer _container;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        /// <summary>
        /// Overlay scenes for the current sequence. SpinTextAction fills the list while it builds
        /// actions, and its teardown step empties it, so scenes from one round are never revealed
        /// again in the next.
        /// </summary>
        private List<Node> _fsScenes = new List<Node>();

        public Game107RespinTextController(ServiceContainer container)
        {

            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _root = container.GetService<ISlotGame>().GameNode;
            _slotSession = container.GetService<SlotSession>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // Component indexes are resolved once here and reused to test and read icon values and
            // spinning flags on old entities.
            _iconValueDescriptionIndex = _reelEngine.EntityEngine.GetComponentIndex("IconValueDescription");
            _singleSpinningIndex = _reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex");

            // The previous EnterAction runs first and the respin sequence after it. SpinTextAction
            // is handed over as a method group, not called here.
            _gameStateMachine.EndScatter.EnterAction = new SequenceAction(_gameStateMachine.EndScatter.EnterAction, new LazyAction(SpinTextAction));
        }

        /// <summary>
        /// Each call loads a fresh node from "feature.scene". The maximum draw order puts it above
        /// the rest of the scene, and it stays hidden until the reveal step makes it visible.
        /// </summary>
        private Node CreateFsScene()
        {
            var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
            scene.DrawOrder = Int32.MaxValue;
            scene.Visible = false;
            scene.Active = true;
            return scene;
        }

        /// <summary>
        /// Returns one SequenceAction whose steps run in list order. Code outside the
        /// FuncIntervalAction lambdas, such as creating, labelling and placing overlay scenes, runs
        /// immediately when this method is called. The lambdas run only when the sequence reaches
        /// them.
        /// </summary>
        private AbstractAction SpinTextAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            // Its Count is shown before the hold animation and Count minus one after it. For
            // example, a count of 3 shows "3" and then "2".
            var rsGroup = response.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            var actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(() =>
                                                   {
                                                       RespinTextNode.Text = rsGroup.Count.ToString();
                                                       RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                   }));
            // Without a hold-positions group an empty action is returned instead, so neither the
            // respin text updates nor the "anim" event happens.
            if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
            {
                var rsGroupHold = response.SpecialSymbolGroups.Where(g => g.Type == "HoldPositions").FirstOrDefault();
                var positions = rsGroupHold.Positions;
                // Each later held position plays 0.1 slower, down to 0.1. For example 1.1, 1.0,
                // 0.9, so the sixth scene runs at about 0.6 and the eleventh onward at 0.1.
                var scale = 1.1f;
                foreach (var position in positions)
                {                  
                    var anitmeScene = CreateFsScene();
                    anitmeScene.TransformModel.TimeScale = scale;
                    scale = Math.Max(scale - 0.1f, 0.1f);
                    double totalsum = 0;
                    int totalCount = 0;
                    // A position that belongs to no "SymbolPrice" group keeps a total of 0 and a
                    // count of 0. Otherwise the first matching group supplies both values, and a
                    // null value is read as 0.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.Positions.Contains(position)))
                    {
                        totalsum = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.Positions.Contains(position)).Select(gr => gr.TotalJackPotWin).FirstOrDefault() ?? 0;
                        totalCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.Positions.Contains(position)).Select(gr => gr.CollectCount).FirstOrDefault() ?? 0;
                    }
                    anitmeScene.FindById<BitmapTextNode>("win_txt").Text = NumberFormatter.FormatLongCoins1K(totalsum);
                    // The bet-multiple labels show "win_txt_m2" as the total bet, "win_txt_m1" as
                    // twice it, "win_txt_pl1" as three times and "win_txt_pl2" as four times. With
                    // a bet of 100 they show the formatted 100, 200, 300 and 400.
                    var titles = anitmeScene.FindAllById<BitmapTextNode>("win_txt_m2");
                    var titles1 = anitmeScene.FindAllById<BitmapTextNode>("win_txt_m1");
                    var titles2 = anitmeScene.FindAllById<BitmapTextNode>("win_txt_pl2");
                    var titles3 = anitmeScene.FindAllById<BitmapTextNode>("win_txt_pl1");
                    var betValue = _slotSession.TotalBet;
                    foreach (var t in titles)
                    {                       
                        t.Text = NumberFormatter.FormatLongCoins1K(betValue);
                    }
                    foreach (var t in titles1)
                    {
                        t.Text = NumberFormatter.FormatLongCoins1K(2 * betValue);
                    }
                    foreach (var t in titles3)
                    {
                        t.Text = NumberFormatter.FormatLongCoins1K(3 * betValue);
                    }
                    foreach (var t in titles2)
                    {
                        t.Text = NumberFormatter.FormatLongCoins1K(4 * betValue);
                    }

                    _root.FindById<Node>("anim_icons_holder").AddChild(anitmeScene);
                    // The finish-state event encodes the collect count. A count of 3 sends
                    // "win_3_1", and a position with no price group sends "win_0_1".
                    anitmeScene.FindById("finish_state").StateMachine.SendEvent(new ParamEvent<string>($"win_{totalCount}_1"));
                    _fsScenes.Add(anitmeScene);

                    // Positions are row-major cell indexes. With 5 reels, index 7 is column 7 % 5
                    // = 2 and row 7 / 5 = 1, so the scene sits two symbol widths right and one
                    // symbol height down from the holder's origin.
                    var xposition = position.GetValueOrDefault() % (int)_reelEngine.ReelConfig.ReelCount;
                    var yposition = position.GetValueOrDefault() / (int)_reelEngine.ReelConfig.ReelCount;
                    var newPosition = new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * xposition, _reelEngine.InternalConfig.SymbolSize.Y * yposition);
                    anitmeScene.TransformModel.Position = newPosition;
                }

                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var anitmeScene in _fsScenes)
                    {
                        anitmeScene.Visible = true;
                        anitmeScene.Active = true;
                        anitmeScene.StateMachine.SendEvent(new ParamEvent<string>("start"));
                        // The spin sound is stopped and replayed once for each scene revealed in
                        // this loop.
                        _reelsSoundModel.StartSpinSound.Stop("stop_sound");
                        _reelsSoundModel.StartSpinSound.Play("sound");
                    }
                }));

                //final symbols
                foreach (var position in positions)
                {
                    var index = position.GetValueOrDefault();
                    var xposition = index % (int)_reelEngine.ReelConfig.ReelCount;
                    var yposition = index / (int)_reelEngine.ReelConfig.ReelCount;
                    // Stopped entities at each held cell are collected now, but their drawable is
                    // set to 13 only when the sequence reaches the step added for that entity. One
                    // step is added per entity.
                    var reelStopped = _reelEngine.GetReelStopedEntities(xposition, yposition, true);

                    foreach (var entity in reelStopped)
                    {
                        if (rsGroupHold.Positions.Contains(index))
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 13);
                            }));
                    }
                }
                // Pauses the sequence while the overlay animations play, before any values are
                // collected.
                actions.Add(new EmptyIntervalAction(3300));               


                //collect action
                actions.Add(new FuncIntervalAction(() =>
                {
                    // For each price group only its first position is used. Any existing value
                    // description and value scene on the first entity at that position are removed
                    // first. A fresh description is then added with the group's total win and a
                    // "win_{CollectCount}" state, together with DirtyIconValue set to true.
                    _reelsSoundModel.StartSpinSound.Stop("stop_sound");
                    var splsymbols = response.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
                    foreach (var specsymbol in splsymbols)
                    {
                        var betValue = _slotSession.TotalBet;
                        var position = specsymbol.Positions[0].GetValueOrDefault();
                        var entity = (_reelEngine.IconAnimationHelper.GetEntities(position)).FirstOrDefault();
                        if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                        {
                            entity.RemoveComponent("IconValueDescription");
                        }
                        if (entity.HasComponent<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconValueScene")))
                        {
                            entity.RemoveComponent("IconValueScene");
                        }

                        entity.AddComponent<IconValueDescription>("IconValueDescription", new IconValueDescription("slot/icons/", "win_txt",
                            specsymbol.TotalJackPotWin ?? 0, position, $"win_{specsymbol.CollectCount}"));
                        entity.AddComponent("DirtyIconValue", true);
                    }                                       

                    
                }));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Teardown hides and deactivates every overlay. Only scenes that still have a
                    // parent are detached and disposed, and the list is cleared either way so it
                    // starts empty in the next round.
                    foreach (var anitmeScene in _fsScenes)
                    {
                        anitmeScene.Visible = false;
                        anitmeScene.Active = false;
                        if (anitmeScene.Parent != null)
                        {
                            anitmeScene.Parent.RemoveChild(anitmeScene, ComponentRemoveMode.Remove);
                            anitmeScene.Dispose();
                        }
                    }
                    _fsScenes.Clear();
                }));

                // Holds one independent sub-sequence per held position; the ParallelAction added
                // below runs them all together.
                var parallelActions = new List<AbstractAction>();

                foreach (var position in rsGroupHold.Positions)
                {
                    var subactions = new List<AbstractAction>();

                    int xposition = (int)(position % _reelEngine.ReelConfig.ReelCount); 
                    int yposition = (int)(position / _reelEngine.ReelConfig.ReelCount); 

                    // A new entity with icon id 14 is created at the cell. It is placed at the
                    // symbol size times the column and row, plus that reel's offset.
                    var entity = _reelEngine.CreateEntity(xposition, yposition, 14);
                    var cell = _reelEngine.InternalConfig.ReelsOffset[xposition];
                    entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * xposition + cell.X, _reelEngine.ReelConfig.SymbolSize.Y * yposition + cell.Y));

                    var _cacheHolder = _reelEngine.EntityCacheHolder;
                    // The old animation entities at the cell are gathered now, when the sequence
                    // is built, and both branches below use them.
                    var entities = _cacheHolder.GetAnimationEntities(xposition, yposition, true);


                    // The entity stays hidden until the second branch has registered it and
                    // started its "show" animation. That branch then waits the full show duration
                    // and stops the animation.
                    entity.AddComponent("Visible", false);
                    subactions.Add(
                        new ParallelAction(
                            new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    // Copies the first icon value description found on the old
                                    // entities; once the new entity has one, the check skips any
                                    // later ones. It also copies SingleSpinningIndex from each old
                                    // entity that carries it.
                                    foreach (var tempEntity in entities)
                                    {
                                        if (tempEntity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex) && !entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                                        {
                                            entity.AddComponent("IconValueDescription", tempEntity.Get<IconValueDescription>(_iconValueDescriptionIndex));
                                            entity.AddComponent("DirtyIconValue", true);
                                        }
                                        if (tempEntity.HasComponent<bool>(_singleSpinningIndex))
                                        {
                                            entity.AddComponent("SingleSpinningIndex", tempEntity.Get<bool>(_singleSpinningIndex));
                                        }
                                    }
                                }),
                                new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetAnimDurationByIconId(14, "show") - 10),
                                new FuncIntervalAction(() =>
                                {
                                    // The old entities are unregistered 10 units before the new
                                    // symbol's show duration ends. Only after that is the new
                                    // entity added to the entity cache.
                                    foreach (var entity0 in entities)
                                        entity0.Unregister();
                                }),
                                new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.AddAsEquitable,
                                    UpdateEntityCacheMode.AddAsEquitable)),
                            new SequenceAction(
                                new FuncIntervalAction(() => entity.Register()),
                                new SequenceAction(
                                    new FuncIntervalAction(() => _reelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "show")),
                                    new StopSoundAction(_reelsSoundModel.GetSoundInstance("transform")),
                                    new PlaySoundAction(_reelsSoundModel.GetSoundInstance("transform")),
                                    new FuncIntervalAction(() => entity.AddComponent("Visible", true)),
                                    new SequenceAction(
                                        new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetAnimDurationByIconId(14, "show")),
                                        new FuncIntervalAction(() => _reelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "show")))))));
                    parallelActions.Add(new SequenceAction(subactions));
                }

                // The hold step finishes when the slowest cell's sub-sequence finishes, and the
                // respin count is lowered after that.
                actions.Add(new ParallelAction(parallelActions));
            }
            else
                return new EmptyIntervalAction(0);


            actions.Add(new FuncIntervalAction(() =>
            {
                var respinvalue = RespinTextNode;
                // Uses the same group count that was read when the sequence was built, so the text
                // drops by exactly one.
                respinvalue.Text = (rsGroup.Count - 1).ToString();

            }));

            return new SequenceAction(actions);
        }
    }
}
