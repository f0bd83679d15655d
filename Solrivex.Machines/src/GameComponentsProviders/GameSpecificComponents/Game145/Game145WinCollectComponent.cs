/*
 * Plays the prize-symbol collect sequences at the end of each spin and keeps the displayed win
 * totals in step with them. When a response arrives with prize symbols and a Bonus3 group, the
 * WaitRequest exit handler subtracts the combined prize value from the response totals.
 * CollectCreditWin then adds that value back one symbol at a time as each symbol flies to the same
 * spot, and finally sends the result to the total-win controller. CollectFsWin does the same kind
 * of fly-out for Bonus4 rounds, but only counts free spins on screen. Both sequences are appended
 * to the Stop state's enter action, so they run after whatever that action already did.
 */
using Pulse.Actions.Interval;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using System.Linq;
using ReelEngine.GameComponents;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Common.Util;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    /// <summary>
    /// Shared state is the state machine's CurrentResponse. The exit handler and CollectCreditWin
    /// pick prize groups with the same filters, and the add-backs only cancel the subtraction while
    /// both keep matching the same groups.
    /// </summary>
    public class Game145WinCollectComponent
    {
        private ServiceContainer _container;
        private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;
        /// <summary>
        /// Result of an as cast, so it is null when the container's engine is of another type.
        /// </summary>
        protected readonly MultiSceneReelsEngineV2 _reelEngine;
        protected ITotalWinController _totalWinController;
        protected SlotSession _slotSession;
        private IGameResourcesProvider _gameResourceProvider;
        private Game145BonusReelComponent _bonusReelComponent;
        /// <summary>
        /// Resolved from the container on first read and cached, so the controller provider is not
        /// needed while the constructor runs.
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

        int _animations = 0;

        /// <summary>
        /// Resolves its services once, then hooks into the state machine. All per-spin work happens
        /// later, in the hooked actions and the exit handler.
        /// </summary>
        public Game145WinCollectComponent(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();
            _bonusReelComponent = container.GetService<Game145BonusReelComponent>();

            // Each line wraps the current enter action in a new sequence. After both lines the
            // order is: the earlier enter action, then the credit collect, then the free-spin
            // collect. The lambdas are passed to LazyAction rather than called here, so each
            // sequence is built from the response of the spin being stopped, not from whatever
            // response exists at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => CollectCreditWin()));
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => CollectFsWin()));

            // Runs once the spin response is in, before Stop is entered. It takes the prize value
            // out of the totals so that CollectCreditWin can count it back up visibly.
            _gameStateMachine.WaitRequest.Exited += () =>
            {
                // Skips unless there is at least one PrizeSymbol group and a BonusGroup with
                // SubType Bonus3. This is the same test CollectCreditWin applies, so a skipped
                // subtraction always pairs with a skipped collect.
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null||!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Any(g => g.Type=="PrizeSymbol")||
                    !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Any(g => g.Type == "BonusGroup" && g.SubType == "Bonus3"))
                {
                    return;
                }

                // Groups whose SubType is "mult" act as multipliers. All other prize groups add
                // their value.
                var prizeSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol" && g.SubType != "mult");
                var multplierPrizeSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol"&&g.SubType=="mult");
                // Adds are all applied before any multiplier. Values 3 and 2 with one multiplier 2
                // give (3 + 2) * 2 = 10. With no adding groups the result stays 0 whatever the
                // multipliers are.
                double initialWin = 0;
                foreach (var group in prizeSymbolGroups)
                {
                    initialWin += group.TotalJackPotWin.Value;
                }
                foreach (var group in multplierPrizeSymbolGroups)
                {
                    initialWin *= group.TotalJackPotWin.Value;
                }

                // From here until CollectCreditWin adds it back, TotalWin is short by the prize
                // value.
                _gameStateMachine.CurrentResponse.TotalWin -= initialWin;
                // The free-spin running total is adjusted only once the round is under way, not on
                // the spin whose event is "started". The same condition guards each add-back
                // later.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins&&_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event!="started")
                {
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= initialWin;
                }
            };
        }

        /// <summary>
        /// Builds one sequence: show the win text, fly each adding prize symbol to the spot at reel
        /// 0, row 2, then each multiplier, then fly a final marker to the footer's total-win holder
        /// and push the totals to the HUD. Nodes are created and positions are computed while
        /// building. Total changes and text updates happen only as the sequence plays.
        /// </summary>
        private AbstractAction CollectCreditWin()
        {
            var response = _gameStateMachine.CurrentResponse;
            // Returns an empty action when there is nothing to collect, so the Stop enter chain
            // goes on without delay.
            if (response.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Any(g => g.Type == "PrizeSymbol") ||
                    !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Any(g => g.Type == "BonusGroup" && g.SubType == "Bonus3"))
            {
                return new EmptyIntervalAction();
            }

            // Materialized so that each filter runs once against the response.
            var prizeSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol" && g.SubType != "mult").ToList();
            var multplierPrizeSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol" && g.SubType == "mult").ToList();
            double win = 0;
            var _gameFooter = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var hudMovingNode = _gameNode.FindById("hudMovingNode");
            var contestMovingNode = _gameNode.FindById("contestMovingNode");
            // Footer glow node, triggered at the end of the sequence.
            var animNode = _gameFooter.FindById("glowAnimation");
            // Target of the final fly-to-HUD movement.
            var totalWinHolder = _gameFooter.FindById("TotalWinHolder");
            var slotNode = (_container.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider).SlotNode;

            var animation = new List<AbstractAction>();
            var creditAnimations = new List<AbstractAction>();
            // Win shown before the current step. It is passed with the new value to
            // SetCreditWinText.
            double prevWin = 0;
            animation.Add(new FuncIntervalAction(() => _bonusReelComponent.ShowWinText(true)));
            // 200 ms pause after the win text appears and before the first symbol starts.
            animation.Add(new EmptyIntervalAction(200));
            // One inner sequence per adding group. These play one after another, in the order the
            // response lists them.
            foreach (var creditGroup in prizeSymbolGroups)
            {
                // Only the group's first position is animated.
                var totalPosition = creditGroup.Positions.FirstOrDefault();
                var innerAnimation = new List<AbstractAction>();
                var contentManagerProvider = _container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
                // The overlay node is loaded and attached to the game node now, while building,
                // with the highest draw order. Only the cleanup action further down this inner
                // sequence detaches and disposes it.
                var jackpotNameNode = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
                jackpotNameNode.DrawOrder = Int32.MaxValue;
                _container.GetService<reelengine.pcl.ISlotGame>().GameNode.AddChild(jackpotNameNode);
                // Entity that plays the "win" animation for the whole span of this group's step.
                var windowEntity = _reelEngine.GetReelStopedEntities((int)totalPosition).FirstOrDefault();
                // Positions count across a row first. With 5 reels, position 7 is reel 2 (7 % 5),
                // row 1 (7 / 5).
                int topReel = (int) totalPosition % (int) _reelEngine.ReelConfig.ReelCount;
                int topSymbol = (int) totalPosition / (int) _reelEngine.ReelConfig.ReelCount;
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(windowEntity, "win");
                }));
                var entity = _reelEngine.GetStopedEntities(topReel, topSymbol).FirstOrDefault();
                // Stopped entity at reel 0, row 2. Its centre is where every symbol flies.
                var gameIcon = _reelEngine.GetStopedEntities(0, 2).FirstOrDefault();
                // Symbol centre: entity position plus half the reel's symbol size, offset by the
                // icon holder's position.
                Vector2D finalWindowPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[topReel].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[topReel].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                // Scaled by the first slot child's scale and shifted by its position, to place the
                // overlay in game-node coordinates. The same transform is applied to the target
                // point below.
                finalWindowPos = new Vector2D(finalWindowPos.X * slotNode.Children[0].TransformModel.Scale.X, finalWindowPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                jackpotNameNode.TransformModel.Position = finalWindowPos;
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    jackpotNameNode.StateMachine.SwitchToState("anim");
                }));
                Vector2D finalLogoPos = gameIcon.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[0].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[0].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                finalLogoPos = new Vector2D(finalLogoPos.X * slotNode.Children[0].TransformModel.Scale.X, finalLogoPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

                // Moves the overlay in a straight line from the symbol to the target over 350 ms,
                // writing each interpolated point to the node.
                var anim = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 350,
                    StartValue = finalWindowPos,
                    EndValue = new Vector2D(finalLogoPos.X, finalLogoPos.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                anim.ValueChange += pos => {
                    jackpotNameNode.TransformModel.Position = pos;
                };
                innerAnimation.Add(anim);

                // Resets, detaches and disposes the overlay once its flight ends.
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    jackpotNameNode.StateMachine.SwitchToState("default");
                    if (jackpotNameNode.Parent != null)
                    {
                        jackpotNameNode.Parent.RemoveChild(jackpotNameNode);
                    }
                    jackpotNameNode.Dispose();
                    jackpotNameNode = null;
                }));
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(windowEntity, "win");
                }));
                // Running total of the adding groups, built at build time. curWin is a copy taken
                // in this iteration, so each text step shows its own value rather than the final
                // sum.
                win += creditGroup.TotalJackPotWin.Value;
                var curWin = win;
                // Adds this group's value back to the totals that the exit handler reduced, one
                // group at a time as each flight lands.
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    response.TotalWin += (creditGroup.TotalJackPotWin.Value);
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                    {
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += (creditGroup.TotalJackPotWin.Value);
                    }
                }));

                innerAnimation.Add(_bonusReelComponent.SetCreditWinText(curWin,prevWin, "credit_win_txt"));
                prevWin = curWin;
                // Each group's steps are wrapped as one unit so that they finish before the next
                // group starts.
                creditAnimations.Add(new SequenceAction(innerAnimation));
            }

            animation.Add(new SequenceAction(creditAnimations));


            var subAnimations = new List<AbstractAction>();

            // Keeps subAnimations non-empty when there are no multiplier groups.
            subAnimations.Add(new EmptyIntervalAction());

            // Multiplier groups play after all adding groups and use the same fly-out as those.
            foreach (var multGroup in multplierPrizeSymbolGroups)
            {
                var totalPosition = multGroup.Positions.FirstOrDefault();
                var innerAnimation = new List<AbstractAction>();
                var contentManagerProvider = _container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
                var jackpotNameNode = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
                jackpotNameNode.DrawOrder = Int32.MaxValue;
                _container.GetService<reelengine.pcl.ISlotGame>().GameNode.AddChild(jackpotNameNode);
                var windowEntity = _reelEngine.GetReelStopedEntities((int)totalPosition).FirstOrDefault();
                int topReel = (int)totalPosition % (int)_reelEngine.ReelConfig.ReelCount;
                int topSymbol = (int)totalPosition / (int)_reelEngine.ReelConfig.ReelCount;
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(windowEntity, "win");
                }));
                var entity = _reelEngine.GetStopedEntities(topReel, topSymbol).FirstOrDefault();
                var gameIcon = _reelEngine.GetStopedEntities(0, 2).FirstOrDefault();
                Vector2D finalWindowPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[topReel].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[topReel].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                finalWindowPos = new Vector2D(finalWindowPos.X * slotNode.Children[0].TransformModel.Scale.X, finalWindowPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                jackpotNameNode.TransformModel.Position = finalWindowPos;
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    jackpotNameNode.StateMachine.SwitchToState("anim");
                }));
                Vector2D finalLogoPos = gameIcon.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[0].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[0].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                finalLogoPos = new Vector2D(finalLogoPos.X * slotNode.Children[0].TransformModel.Scale.X, finalLogoPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

                var anim = new InterpolateIntervalAction<Vector2D>
                {
                    Duration = 350,
                    StartValue = finalWindowPos,
                    EndValue = new Vector2D(finalLogoPos.X, finalLogoPos.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                anim.ValueChange += pos => {
                    jackpotNameNode.TransformModel.Position = pos;
                };
                innerAnimation.Add(anim);

                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    jackpotNameNode.StateMachine.SwitchToState("default");
                    if (jackpotNameNode.Parent != null)
                    {
                        jackpotNameNode.Parent.RemoveChild(jackpotNameNode);
                    }
                    jackpotNameNode.Dispose();
                    jackpotNameNode = null;
                }));
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(windowEntity, "win");
                }));
                // Each multiplier scales the running win. Sum 5 with multipliers 2 then 3 gives 10
                // and then 30.
                var baseWin = win;
                win *= multGroup.TotalJackPotWin.Value;
                var curWin = win;
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    // TotalWin already holds the win before this multiplier, so only its growth
                    // is added. With a sum of 5 and a multiplier of 2, curWin is 10 and 5 is
                    // added, which brings the total back to what the server sent.
                    response.TotalWin += (curWin - baseWin);
                    if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                    {
                        response.FreeSpinsInfo.TotalWin += (curWin - baseWin);
                    }
                }));

                innerAnimation.Add(_bonusReelComponent.SetCreditWinText(curWin, prevWin, "credit_win_txt"));
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    prevWin = curWin;
                }));
                subAnimations.Add(new SequenceAction(innerAnimation));
            }
            // Multiplier steps follow the adding-group steps in the outer sequence.
            animation.Add(new SequenceAction(subAnimations));
            var contentManagerProviderFinal = _container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
            // Final overlay, attached now and placed on the reel 0, row 2 spot where the symbols
            // landed.
            var jackpotNameNodeFinal = contentManagerProviderFinal.LoadNodeFromContentManagerByAspect(contentManagerProviderFinal.GetSlotContentManager(), "feature.scene");
            jackpotNameNodeFinal.DrawOrder = Int32.MaxValue;
            _container.GetService<reelengine.pcl.ISlotGame>().GameNode.AddChild(jackpotNameNodeFinal);
            var windowEntityFinal = _reelEngine.GetStopedEntities(0, 2).FirstOrDefault();
            var finalPos = windowEntityFinal.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[0].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[0].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

            finalPos = new Vector2D(finalPos.X * slotNode.Children[0].TransformModel.Scale.X, finalPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
            jackpotNameNodeFinal.TransformModel.Position = finalPos;
            // 1000 ms pause after the last multiplier before the final flight.
            animation.Add(new EmptyIntervalAction(1000));
            animation.Add(new FuncIntervalAction(() =>
            {
                jackpotNameNodeFinal.StateMachine.SwitchToState("anim");
            }));

            var startPos = finalPos;
            // World position of the total-win holder, read once while building. A later move of
            // the holder does not change the flight's end point.
            var finalTowWinPos = totalWinHolder.GetWorldPosition();

            var animToHUD = new InterpolateIntervalAction<Vector2D>
            {
                Duration = 350,
                StartValue = startPos,
                EndValue = new Vector2D(finalTowWinPos.X, finalTowWinPos.Y),
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            animToHUD.ValueChange += pos => {
                jackpotNameNodeFinal.TransformModel.Position = pos;
            };
            animation.Add(animToHUD);

            // Detaches and disposes the final overlay when it reaches the holder.
            animation.Add(new FuncIntervalAction(() =>
            {
                jackpotNameNodeFinal.StateMachine.SwitchToState("default");
                if (jackpotNameNodeFinal.Parent != null)
                {
                    jackpotNameNodeFinal.Parent.RemoveChild(jackpotNameNodeFinal);
                }
                jackpotNameNodeFinal.Dispose();
                jackpotNameNodeFinal = null;
            }));

            // Fires the footer glow and passes the restored totals to the controller with 500 as
            // the last argument.
            animation.Add(new FuncIntervalAction(() =>
            {
                animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                if (response.IsFreeSpins&& response.FreeSpinsInfo.Event != "started")
                {
                    // During a free-spin round the arguments are the round total and the spin
                    // total.
                    TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value, response.TotalWin, 500);
                } else
                {
                    // Otherwise the arguments are the spin total and the collected prize value.
                    TotalWinController.AddTotalWin(response.TotalWin, win, 500);
                }
                // Leaves the full collected value, formatted, in the credit win text.
                _bonusReelComponent.SetWinText(NumberFormatter.FormatLongCoins1K(win,false,0), "credit_win_txt");
            }));
            // 500 ms pause so that the HUD update can play before the Stop chain moves to the
            // free-spin collect.
            animation.Add(new EmptyIntervalAction(500));

            return new SequenceAction(animation);
        }

        /// <summary>
        /// Bonus4 counterpart of CollectCreditWin. It animates each adding prize group in turn and
        /// counts free spins from groups with SubType "fs". It never changes the response totals or
        /// the total-win controller.
        /// </summary>
        private AbstractAction CollectFsWin()
        {
            var response = _gameStateMachine.CurrentResponse;
            // Needs at least one PrizeSymbol group and a BonusGroup with SubType Bonus4. Otherwise
            // it returns an empty action.
            if (response.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Any(g => g.Type == "PrizeSymbol") ||
                    !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.
                    Any(g => g.Type == "BonusGroup" && g.SubType == "Bonus4"))
            {
                return new EmptyIntervalAction();
            }

            var prizeSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeSymbol" && g.SubType !="mult");
            var animation = new List<AbstractAction>();
            var _gameFooter = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var hudMovingNode = _gameNode.FindById("hudMovingNode");
            var contestMovingNode = _gameNode.FindById("contestMovingNode");
            var animNode = _gameFooter.FindById("glowAnimation");
            var slotNode = (_container.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider).SlotNode;
            double win = 0;
            // Captured by the cleanup lambdas and raised as the sequence plays, so the
            // "fs_win_txt" text shows a running count.
            int fsCount = 0;
            // Same opening as the credit collect: show the win text, then a 200 ms pause.
            animation.Add(new FuncIntervalAction(() => _bonusReelComponent.ShowWinText(true)));
            animation.Add(new EmptyIntervalAction(200));

            foreach (var fsGroup in prizeSymbolGroups)
            {
                var totalPosition = fsGroup.Positions.FirstOrDefault();
                var innerAnimation = new List<AbstractAction>();
                var contentManagerProvider = _container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
                var jackpotNameNode = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
                jackpotNameNode.DrawOrder = Int32.MaxValue;
                _container.GetService<reelengine.pcl.ISlotGame>().GameNode.AddChild(jackpotNameNode);
                var windowEntity = _reelEngine.GetReelStopedEntities((int)totalPosition).FirstOrDefault();
                int topReel = (int)totalPosition % (int)_reelEngine.ReelConfig.ReelCount;
                int topSymbol = (int)totalPosition / (int)_reelEngine.ReelConfig.ReelCount;
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(windowEntity, "win");
                }));
                var entity = _reelEngine.GetStopedEntities(topReel, topSymbol).FirstOrDefault();

                var gameIcon = _reelEngine.GetStopedEntities(0, 2).FirstOrDefault();
                Vector2D finalWindowPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[topReel].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[topReel].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                finalWindowPos = new Vector2D(finalWindowPos.X * slotNode.Children[0].TransformModel.Scale.X, finalWindowPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;
                jackpotNameNode.TransformModel.Position = finalWindowPos;
                
                // Only "fs" groups fly to the reel 0, row 2 spot and add to the free-spin count.
                // Other groups keep the "win" animation for a pause of about the same length.
                if (fsGroup.SubType == "fs")
                {
                    innerAnimation.Add(new FuncIntervalAction(() =>
                    {
                        jackpotNameNode.StateMachine.SwitchToState("anim");
                    }));
                    Vector2D finalLogoPos = gameIcon.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) + new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[0].X / 2, _reelEngine.ReelConfig.SymbolSizeByReel[0].Y / 2) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                    finalLogoPos = new Vector2D(finalLogoPos.X * slotNode.Children[0].TransformModel.Scale.X, finalLogoPos.Y * slotNode.Children[0].TransformModel.Scale.Y) + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position;

                    var anim = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = 350,
                        StartValue = finalWindowPos,
                        EndValue = new Vector2D(finalLogoPos.X, finalLogoPos.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    anim.ValueChange += pos => {
                        jackpotNameNode.TransformModel.Position = pos;
                    };
                    innerAnimation.Add(anim);

                    innerAnimation.Add(new FuncIntervalAction(() =>
                    {
                        jackpotNameNode.StateMachine.SwitchToState("default");
                        if (jackpotNameNode.Parent != null)
                        {
                            jackpotNameNode.Parent.RemoveChild(jackpotNameNode);
                        }
                        jackpotNameNode.Dispose();
                        jackpotNameNode = null;
                        // The group's value is cast to int before it is added, so any fraction is
                        // dropped. For example, 2.9 adds 2.
                        fsCount +=(int) fsGroup.TotalJackPotWin.Value;
                        _bonusReelComponent.SetWinText(NumberFormatter.FormatLongCoins1K(fsCount, false, 0), "fs_win_txt");
                    }));
                } else
                {
                    innerAnimation.Add(new EmptyIntervalAction(500));
                }

                // Ends the symbol's "win" animation whichever branch was taken.
                innerAnimation.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StopAnimation(windowEntity, "win");
                }));
                // 100 ms gap between groups.
                innerAnimation.Add(new EmptyIntervalAction(100));

                animation.Add(new SequenceAction(innerAnimation));
            }
            // 1000 ms hold after the last group before the enter chain continues.
            animation.Add(new EmptyIntervalAction(1000));
            return new SequenceAction(animation);
        }
    }
}
