/*
 * Drives a 21-cell progress map and collect animations for the "Free4"/"SuperFree4" free-spin
 * mode, reading the special symbol groups of each spin response. The constructor chains CreateMap
 * and StopEntered into the game state machine's enter actions and resets the map on some state
 * events. CreateMap redraws the map in one go from the response's collect count. StopEntered
 * decides whether the UpdateMap animation should hold up the Stop state or run in the background
 * through an action activator. UpdateMap flies a scene from each collected symbol to a quest panel
 * holder, advances the progress bar and may move a completed cell's prize to the footer's total
 * win.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Solrivex.Common.Util;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Color = Pulse.Color;
using Math = System.Math;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game139FsPanelComponent
    {
        ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        readonly Node _gameNode;

        /// <summary>
        /// Progress bar whose Numeric value is the fraction of the 21 map cells completed, and
        /// whose children group_0 to group_20 are the cells.
        /// </summary>
        readonly ProgressBarNode map_for_fg4;

        /// <summary>
        /// Holds the prize_holder_N nodes that collected symbols fly to.
        /// </summary>
        readonly Node quest_panel;

        ServiceContainer _container;

        /// <summary>
        /// Overlay scene loaded once in the constructor; UpdateMap moves it from the border holder
        /// to the footer total win.
        /// </summary>
        Node _scene;

        protected readonly IIconsSoundModel _iconSoundModel;

        protected readonly IReelSoundModel _reelsSoundModel;

        ISlotContentManagerProvider _slotContentManagerProvider;

        protected readonly ReelsEngine _reelEngine;

        IGameResourcesProvider _gameResourceProvider;

        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved from the container on first read and cached after that.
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
        /// Plays a collect animation off the state machine's sequence, so the Stop state does not
        /// wait for it.
        /// </summary>
        ActionActivator _collectActivator;

        public Game139FsPanelComponent(ServiceContainer c)
        {  
            _container = c;
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();

            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = c.GetService<ISlotGame>().GameNode;

            quest_panel = _gameNode.FindById("quest_panel");

            map_for_fg4 = _gameNode.FindById<ProgressBarNode>("map_for_fg4");

            _iconSoundModel = c.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = c.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _reelEngine = (ReelsEngine)c.GetService<ISlotGameEngineProvider>().GameEngine;

            _gameResourceProvider = c.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            var slotContentManagerProvider = c.GetService<ISlotContentManagerProvider>();

            // Drawn above everything else in the game node so the flying overlay is never hidden.
            _scene = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
            _scene.DrawOrder = Int32.MaxValue;
            c.GetService<ISlotGame>().GameNode.AddChild(_scene);

            _collectActivator = new ActionActivator(_gameNode.FramePulse);

            // CreateMap is handed over uncalled, so it runs when the action runs, not during
            // construction; here it runs before the existing free-spins entry, and after the
            // existing Init and Stop entries below.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction( new LazyAction(CreateMap), _gameStateMachine.FreeSpins.EnterAction);
            _gameStateMachine.Init.EnterAction = new SequenceAction( _gameStateMachine.Init.EnterAction, new LazyAction(CreateMap) );
            _gameStateMachine.Stop.EnterAction = new SequenceAction( _gameStateMachine.Stop.EnterAction, new LazyAction(StopEntered));

            // Every cell goes back to its default look on free-spin entry; the bar is reset only
            // when the Free4 group has not been used yet, so a resumed round keeps its progress.
            _gameStateMachine.BeginFreeSpins.Entered += () =>
            {
                for (int i = 0; i < 21; i++)
                {
                    map_for_fg4.FindById($"group_{i}").StateMachine.SwitchToState("prize_default");
                }

                if( _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free4" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "SuperFree4" )
                    if( _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name == "Free4" ||  g.Name == "SuperFree4").UsedCount == 0 )
                {
                    map_for_fg4.Numeric.Value = 0;
                }
            };

            _gameStateMachine.ShortWinLines.Exited += () =>
            {
                // Same reset as on free-spin entry, but only during free spins, once short win
                // lines finish.
                if( _gameStateMachine.CurrentResponse.IsFreeSpins )
                if( _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free4"  || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "SuperFree4")
                    if( _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name == "Free4" ||  g.Name == "SuperFree4").UsedCount == 0 )
                {
                    for (int i = 0; i < 21; i++)
                    {
                        map_for_fg4.FindById($"group_{i}").StateMachine.SwitchToState("prize_default");
                    }
                    map_for_fg4.Numeric.Value = 0;
                }
            };
        }

        /// <summary>
        /// Builds no animation: it sets every cell, the border prize and the bar at once and
        /// returns a zero-length action. A LibertyBegin group is taken before a LibertyPrizeSeq
        /// group.
        /// </summary>
        AbstractAction CreateMap()
        {
            if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                return new EmptyIntervalAction(0);

            if(!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g=>g.Type == "LibertyPrizeSeq") && 
               !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g=>g.Type == "LibertyBegin"))

                return new EmptyIntervalAction(0);

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g=>g.Type == "LibertyBegin") ? 
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "LibertyBegin") :
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "LibertyPrizeSeq");

            var frame = _gameNode.FindById("border_prize");

            // Each of the 21 cells gets its prize state from Positions[i] and its two texts from
            // PositionsWin[i].
            for (int i = 0; i < 21; i++)
            {
                var step = group.Positions[i];

                var prizeGroup = map_for_fg4.FindById($"group_{i}").FindById<Node>("fs4_prize");

                prizeGroup.FindById<BitmapTextNode>("credits_txt").Text = group.PositionsWin[i].Value.FormatLongCoins1K(false, 0);
                prizeGroup.FindById<BitmapTextNode>("retrigger_txt").Text = group.PositionsWin[i].ToString();

                prizeGroup.StateMachine.SwitchToState($"prize{step}");
            }

            // Three collects complete one cell. For example, CollectCount 7 gives curMap 2 and
            // curStep 1: cells 0 and 1 play prize_3_anim, cell 2 plays prize_1_anim, the bar is
            // 2/21, and the border shows cell 1's prize.
            var curMap = group.CollectCount / 3;
            var curStep = group.CollectCount % 3;

            // With at least one finished cell, the border shows the last finished cell's prize in
            // its recovery state; otherwise it goes to pr_default.
            if (curMap > 0)
            {
                var step1 = group.Positions[curMap.Value - 1];
                _gameNode.FindById("border_prize").FindById<BitmapTextNode>("credits_txt").Text = group.PositionsWin[curMap.Value - 1].Value.FormatLongCoins1K(false, 0);
                _gameNode.FindById("border_prize").FindById<BitmapTextNode>("retrigger_txt").Text = group.PositionsWin[curMap.Value - 1].ToString();
                frame.StateMachine.SwitchToState($"prize{step1}_recovery");

            }
            else
            {
                frame.StateMachine.SwitchToState($"pr_default");
            }

            map_for_fg4.Numeric.Value = curMap.Value / 21f;

            for (int i = 0; i < curMap; i++)
            {
                map_for_fg4.FindById($"group_{i}").StateMachine.SwitchToState($"prize_3_anim");
            }
            map_for_fg4.FindById($"group_{curMap}").StateMachine.SwitchToState($"prize_{curStep}_anim");

            return new EmptyIntervalAction(0);
        }


        /// <summary>
        /// Same guard as UpdateMap: only during free spins after the start event, and only when
        /// both LibertyPrizeSeq and CollectPositions groups exist.
        /// </summary>
        AbstractAction StopEntered()
        {
            if(!_gameStateMachine.CurrentResponse.IsFreeSpins 
            || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
            || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
            || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g=>g.Type == "LibertyPrizeSeq")
            || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g=>g.Type == "CollectPositions"))
                return new EmptyIntervalAction(0);

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g=>g.Type == "LibertyPrizeSeq");
            var groupC = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g=>g.Type == "CollectPositions");

            var addCount = groupC.Positions.Count;

            var curMap = group.CollectCount / 3;
            // Despite its name, this is the cell index before this spin's collects. For example,
            // CollectCount 6 with 1 collect gives 2 against 1, so a cell was completed;
            // CollectCount 5 with 1 collect gives 1 against 1.
            var curStep = (group.CollectCount - addCount) / 3;

            // When a cell completes, or the group switches or finishes, the Stop state waits for
            // the whole UpdateMap sequence; otherwise it continues right away.
            if( 
                (curMap != curStep 
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") 
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                return UpdateMap();
            else
            {
                // Any collect still playing from an earlier spin is ended before the new one
                // starts.
                _collectActivator.End();
                var collectAction = UpdateMap();
                _collectActivator.Action = collectAction;
                _collectActivator.Start();
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// Returns one sequence: every collected symbol flies in parallel to a holder, then a 1000
        /// ms pause, an optional bar tween, the border prize update, a 500 ms pause, and, when one
        /// applies, a prize flight to the footer.
        /// </summary>
        AbstractAction UpdateMap()
        {   

            if (!_gameStateMachine.CurrentResponse.IsFreeSpins
            || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
            || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
            || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g=>g.Type == "LibertyPrizeSeq")
            || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g=>g.Type == "CollectPositions"))
                return new EmptyIntervalAction(0);


            List<AbstractAction> actions = new List<AbstractAction>();

            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g=>g.Type == "LibertyPrizeSeq");

            // The previous response's collect count is the baseline; its LibertyBegin group is
            // taken before its LibertyPrizeSeq group.
            var oldGroup = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(g=>g.Type == "LibertyBegin") ?
                           _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(g=>g.Type == "LibertyBegin") :
                           _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(g=>g.Type == "LibertyPrizeSeq");

            // An unchanged collect count means nothing was collected, so nothing animates.
            if(oldGroup != null && group.CollectCount == oldGroup.CollectCount)
                return new EmptyIntervalAction(0);

            var groupC = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g=>g.Type == "CollectPositions");

            var addCount = groupC.Positions.Count;

            var curMap = group.CollectCount / 3;
            var curStep = group.CollectCount % 3;

            // Cell and step before this spin. For example, CollectCount 7 with 2 collects gives
            // preMap 1 and preStep 2, against curMap 2 and curStep 1.
            var preMap = (group.CollectCount - addCount)/3;
            var preStep = (group.CollectCount - addCount) % 3;

            var parallelActions = new List<AbstractAction>();
            // Keeps the parallel action non-empty even with no collected positions.
            parallelActions.Add(new EmptyIntervalAction(0));

            for (int i = 0; i < groupC.Positions.Count; i++)
            {
                // Holders are numbered from the step reached before this spin, so the i-th new
                // collect targets prize_holder_(preStep+i).
                var frame = quest_panel.FindById("prize_holder_"+(preStep+i));

                var acta = new List<AbstractAction>();

                var rr = groupC.Positions[i];
                // A position value is row * ReelCount + reel; with 5 reels, 12 gives reel 2, row
                // 2.
                long shift = rr.Value % _reelEngine.ReelConfig.ReelCount;
                long row = rr.Value / _reelEngine.ReelConfig.ReelCount;

                var entities = _reelEngine.GetStopedEntities((int)shift, (int)row, true);

                var node = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

                var contMan = _container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
                // Each collected symbol gets its own freshly loaded overlay; this local hides the
                // field of the same name, and each copy is disposed at the end of its own
                // sequence.
                Node _scene = contMan.LoadNodeFromContentManagerByAspect(contMan.GetSlotContentManager(), "feature.scene");
                _scene.DrawOrder = Int32.MaxValue;
                _container.GetService<ISlotGame>().GameNode.AddChild(_scene);

                var duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") - 500;
                duration = duration > 0 ? duration : 350;

                // Run on start: the symbol's win animation, the overlay state chosen by the
                // group's SubType, and a restarted collect sound.
                acta.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(entities.FirstOrDefault(), "win");
                    _scene.StateMachine.SwitchToState($"anim_{groupC.SubType}");
                    _reelsSoundModel.GetSoundInstance("collect").Stop("");
                    _reelsSoundModel.GetSoundInstance("collect").Play("");
                }, true));

                var sd = _reelEngine.InternalConfig.ReelsOffset[(int)shift];
                var entity = _reelEngine.GetStopedEntities((int)shift, (int)row, true).FirstOrDefault();

                // Symbol centre in reel space: reel * width + reel offset X, row * height + offset
                // Y, plus half a symbol, plus the icon holder's position. For example, 200x180
                // symbols, reel 2, row 1 and offset (10,20) give (510,290) before the holder
                // offset.
                var startPos1 = new Pulse.Vector2D((_reelEngine.ReelConfig.SymbolSize.X) * (shift) + sd.X, 
                                                (_reelEngine.ReelConfig.SymbolSize.Y) * (row) + sd.Y) + new Pulse.Vector2D(_reelEngine.ReelConfig.SymbolSize.X/2, _reelEngine.ReelConfig.SymbolSize.Y/2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                // Scaled by the slot node's first child and shifted by its position to match the
                // coordinates of the holder target.
                startPos1 = new Pulse.Vector2D(startPos1.X * node.Children[0].TransformModel.Scale.X, startPos1.Y * node.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                _scene.TransformModel.Position = startPos1;

                var startPos = Solrivex.Common.Util.NodeExtensions.GetWorldPosition(frame);

                // 500 ms straight-line move from the symbol to the holder's world position.
                var collAction = new Pulse.Actions.Interval.InterpolateIntervalAction<Pulse.Vector2D>
                {
                    Duration = 500,

                    StartValue = startPos1,

                    EndValue = new Pulse.Vector2D(
                        startPos.X, 
                        startPos.Y),

                    InterpolateFunction = Pulse.Vector2D.LinearInterpolation
                };

                collAction.ValueChange += (Pulse.Vector2D pos) =>
                {
                    _scene.TransformModel.Position = pos;
                };

                acta.Add(collAction);
                

                acta.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(entities.FirstOrDefault(), "win");
                    _scene.StateMachine.SwitchToState($"default");
                    // The overlay is removed from its parent and disposed once its flight is over,
                    // so per-spin copies do not build up.
                    _scene.Parent.RemoveChild(_scene, ComponentRemoveMode.Dispose);
                    _scene.Dispose();
                    _scene = null;
                    
                }, true));

                // Each symbol's sequence ends by redrawing the cells up to the current cell and
                // step.
                acta.Add(new FuncIntervalAction(()=>
                {
                    for (int j = 0; j < curMap; j++)
                    {
                        map_for_fg4.FindById($"group_{j}").StateMachine.SwitchToState($"prize_3_anim");
                    }
                    map_for_fg4.FindById($"group_{curMap}").StateMachine.SwitchToState($"prize_{curStep}_anim");
                }, true));

                parallelActions.Add(new SequenceAction(acta));
            }
            actions.Add(new ParallelAction(parallelActions));

            actions.Add(new EmptyIntervalAction(1000));

            // The bar tweens to curMap/21 over 300 ms only when this spin completed a cell, with
            // the scroll sound started before the tween and stopped after it.
            if (curMap != preMap)
            {
                var colMAction = new Pulse.Actions.Interval.InterpolateIntervalAction<float>
                {
                    Duration = 300,

                    StartValue = map_for_fg4.Numeric.Value,

                    EndValue = curMap.Value / 21f,

                    InterpolateFunction = Pulse.MathHelper.LinearInterpolation
                };

                colMAction.ValueChange += (float pos) =>
                {
                    map_for_fg4.Numeric.Value = pos;
                };

                actions.Add(new FuncIntervalAction(()=> 
                {
                    _reelsSoundModel.GetSoundInstance("fg4map_scroll").Stop("");
                    _reelsSoundModel.GetSoundInstance("fg4map_scroll").Play("");
                }, true));

                actions.Add(colMAction);

                actions.Add(new FuncIntervalAction(()=> 
                {
                    _reelsSoundModel.GetSoundInstance("fg4map_scroll").Stop("");
                }, true));
            }

            // Shows the latest completed cell's prize on the border in its show state, with its
            // credit and retrigger texts.
            actions.Add(new FuncIntervalAction(()=>
            {
                if( curMap > 0 )
                {
                    var frame1 = _gameNode.FindById("border_prize");
                    
                    var step1 = group.Positions[curMap.Value - 1];
                    
                    frame1.StateMachine.SwitchToState($"prize{step1}_show");

                    _gameNode.FindById("border_prize").FindById<BitmapTextNode>("credits_txt").Text = group.PositionsWin[curMap.Value - 1].Value.FormatLongCoins1K(false, 0);
                    _gameNode.FindById("border_prize").FindById<BitmapTextNode>("retrigger_txt").Text = group.PositionsWin[curMap.Value - 1].ToString();
                }
            }, true));

            actions.Add(new EmptyIntervalAction(500));

            // Only when this spin completed a cell whose Positions value is 0 does the shared
            // overlay carry that cell's prize to the footer's total win holder.
            if(curMap.Value > 0 && group.Positions[curMap.Value - 1] == 0 && curMap != preMap )
            {
                var gHolder = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;

                var glowanim = gHolder.FindById("glowAnimation");
                var totalWindHolder = gHolder.FindById("TotalWinHolder");

                var node = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

                actions.Add(new FuncIntervalAction(() =>
                {
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("anim_prize"));
                    _reelsSoundModel.GetSoundInstance("collect").Stop("");
                    _reelsSoundModel.GetSoundInstance("collect").Play("");
                }, true));

                var startPosHolder = _gameNode.FindById("border_holder");
                var startPos1 = startPosHolder.GetWorldPosition();

                // Set while the sequence is being built, before any of it plays; the interpolation
                // below sets it again each frame.
                _scene.TransformModel.Position = startPos1;

                var endPos = Solrivex.Common.Util.NodeExtensions.GetWorldPosition(totalWindHolder);

                var collAction = new Pulse.Actions.Interval.InterpolateIntervalAction<Pulse.Vector2D>
                {
                    Duration = 350,

                    StartValue = startPos1,

                    EndValue = new Pulse.Vector2D(
                        endPos.X, 
                        endPos.Y),

                    InterpolateFunction = Pulse.Vector2D.LinearInterpolation
                };

                collAction.ValueChange += (Pulse.Vector2D pos) =>
                {
                    _scene.TransformModel.Position = pos;
                };

                actions.Add(collAction);

                actions.Add(new FuncIntervalAction(()=>
                {
                    // Takes the cell's prize off the response total and passes the rest to the
                    // controller. For example, free-spin total 5000, response total 3000 and prize
                    // 800 give a response total of 2200 and AddTotalWin(2800, 800, 600).
                    _gameStateMachine.CurrentResponse.TotalWin = _gameStateMachine.CurrentResponse.TotalWin - group.PositionsWin[curMap.Value-1].Value;
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - _gameStateMachine.CurrentResponse.TotalWin, group.PositionsWin[curMap.Value-1].Value, 600);

                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _reelsSoundModel.GetSoundInstance("collect").Stop("");
                }, true));

                // Matches the 600 passed to AddTotalWin, so the sequence ends only after that
                // update.
                actions.Add(new EmptyIntervalAction(600));
            }

            return new SequenceAction(actions);
        }
    }
}
