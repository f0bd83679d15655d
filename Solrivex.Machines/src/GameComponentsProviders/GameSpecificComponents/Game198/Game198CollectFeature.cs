/*
 * Builds the animated action chains for a collect feature. Credit-valued symbols fly into
 * collector or activator icons while the activator's text counts up, and at the end of a respin
 * round the activator's accumulated value flies to the total win holder. CreateSubscriptions
 * chains four builders onto the ShortWinLines enter action and one onto FreeSpinsRecovery. Each
 * builder reads CurrentResponse for special symbol groups selected by marker and subtype. The
 * activator is always the icon at the first position of the "AccumulatedWin"/"Final" group, and
 * its text is written through SetValue. Builders with nothing to do return a zero-length empty
 * action, so the chain keeps running.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using reelengine.pcl.Actions;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    class Game198CollectFeature : ExtendedSlotGameComponentProvider
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly FlyActionHelper _flyActionHelper;
        private readonly ITotalWinHolderProvider _totalWinHolderProvider;
        private readonly ITotalWinControllerProvider _totalWinControllerProvider;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        /// <summary>
        /// Resolved through the provider on every access instead of being stored at construction.
        /// </summary>
        private ITotalWinController TotalWinController => _totalWinControllerProvider.Controller;

        public Game198CollectFeature(ServiceContainer container) : base(container)
        {
            // The cast throws if the provider supplies any engine that is not a
            // MultiSceneReelsEngineV2; the same holds for the FlyActionHelper cast below.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _flyActionHelper = (FlyActionHelper)container.GetService<IFlyActionHelper>();
            _totalWinHolderProvider = container.GetService<ITotalWinHolderProvider>();
            _totalWinControllerProvider = container.GetService<ITotalWinControllerProvider>();
            // Every collect sound in this class is played from this regular-spin sound model,
            // including during respins.
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            // Wrapping the existing enter action keeps it running first, with CollectOnCollector
            // appended after it.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(CollectOnCollector));
            // Wraps the sequence built just above. On entering ShortWinLines the order is:
            // original action, CollectOnCollector, TransformActivatorOnStartRespins, CollectAll,
            // CollectOnEndOfRespins. Method groups are passed, so no builder reads CurrentResponse
            // when the subscription is made.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(TransformActivatorOnStartRespins), new LazyAction(CollectAll), new LazyAction(CollectOnEndOfRespins));
            // On free spins recovery, the activator's displayed value is restored after the
            // existing recovery action.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction,
                    new LazyAction(RecoverActivatorValue));
        }
        /// <summary>
        /// At the start of a "freeRespin" round, turns the activator into its counter. The fade is
        /// switched off and the text is cleared, since SetValue with 0 writes an empty string. The
        /// "transform_counter" state is then played to its end. Any other response yields a
        /// zero-length action.
        /// </summary>
        private AbstractAction TransformActivatorOnStartRespins()
        {
            bool hasEndCollect = CurrentResponse.IsFreeSpins &&
                                 CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                                 CurrentResponse.FreeSpinsInfo.Event == "started";

            if (!hasEndCollect)
            {
                return new EmptyIntervalAction(0);
            }
            // The activator is the stopped entity at the first position of the final
            // accumulated-win group; its icon node carries the text nodes and states.
            var prize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "AccumulatedWin", "Final").FirstOrDefault();
            int position = prize.Positions[0].Value;
            double totalWin = prize.TotalJackPotWin.Value;
            var activatorEntity = _reelsEngine.GetReelStopedEntities(position).First();
            var iconNode = activatorEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));

            return new SequenceAction(
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)),
                SetValue(iconNode, 0),
                new ChangeStateAndWaitDurationAction(iconNode, "transform_counter"));
        }


        /// <summary>
        /// When a "freeRespin" round finishes, plays the activator's final collect and flies its
        /// value to the total win holder. Any other response yields a zero-length action.
        /// </summary>
        private AbstractAction CollectOnEndOfRespins()
        {
            bool hasEndCollect = CurrentResponse.IsFreeSpins &&
                                 CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                                 CurrentResponse.FreeSpinsInfo.Event == "finished";

            if (!hasEndCollect)
            {
                return new EmptyIntervalAction(0);
            }
            var prize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "AccumulatedWin", "Final").FirstOrDefault();
            int position = prize.Positions[0].Value;
            double totalWin = prize.TotalJackPotWin.Value;
            var activatorEntity = _reelsEngine.GetReelStopedEntities(position).First();
            var iconNode = activatorEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));

            // The symbol size of the activator's reel is passed to the fly helper along with the
            // start position.
            var iconSize = _reelsEngine.ReelConfig.SymbolSizeByReel[_reelsEngine.GetReelByPosition(position)];
            // Shows FreeSpinsInfo.TotalWin, or 0 when it has no value, on the total win controller
            // with 600 as the second argument. ToSequenceWithMidAction places this inside the fly
            // sequence.
            var totalWinAnimstart =
                new FuncIntervalAction(() => TotalWinController.ShowTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin ?? 0, 600));
            var flyAction = _flyActionHelper.CollectFromIconToMachineHolderWithStartOffset(position,
                _flyActionHelper.GetDestinationMovingScenePosition(_totalWinHolderProvider.TotalWinHolder),
                iconSize, 0, drawOrder: 100000).ToSequenceWithMidAction(totalWinAnimstart);
            // The order is: a 600 wait, the collect sound, then the activator's "collect" state,
            // its value text and the fly run together. After that the entity gets a
            // "LoadSingleScene" component set to true, followed by a final 600 wait.
            return new SequenceAction(
                new EmptyIntervalAction(600),
                new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("collect_1500").Play("play")),
                SetValueWithAnimation(iconNode, totalWin, endAction: flyAction),
                new FuncIntervalAction(() => activatorEntity.AddComponent("LoadSingleScene", true)),
                new EmptyIntervalAction(600));
        }

        /// <summary>
        /// On free spins recovery, restores the activator's counter look and value from the final
        /// accumulated-win group. Without that group, nothing is done.
        /// </summary>
        private AbstractAction RecoverActivatorValue()
        {
            var prize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "AccumulatedWin", "Final").FirstOrDefault();
            if (prize == null)
            {
                return new EmptyIntervalAction(0);
            }
            int position = prize.Positions[0].Value;
            double totalWin = prize.TotalJackPotWin.Value;
            var activatorEntity = _reelsEngine.GetReelStopedEntities(position).First();
            var iconNode = activatorEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
            // This state switch runs when the builder is called, not when the returned action
            // runs, so the icon is already in "counter" before its text is written.
            iconNode.StateMachine.SwitchToState("counter");
            return SetValue(iconNode, totalWin);
        }

        /// <summary>
        /// Returns an action that writes value to every "credits_txt" text node under node. The
        /// lookup and formatting happen when the action runs, and value is captured as passed, so
        /// several queued SetValue actions can each show their own total. Values at or below 0.1
        /// become an empty string: SetValue(node, 0) clears the text, while 2.5 is shown through
        /// FormatLongCoins1K.
        /// </summary>
        private AbstractAction SetValue(Node node, double value)
        {
            return new FuncIntervalAction(() =>
            {
                var textNodes = node.FindAllById<BitmapTextNode>("credits_txt");
                var stringValue = value > 0.1 ? NumberFormatter.FormatLongCoins1K(value) : "";
                foreach (var textNode in textNodes)
                {
                    textNode.Text = stringValue;
                }
            });
        }

        /// <summary>
        /// Runs three things in parallel: the node's "collect" state until its duration ends,
        /// endAction (or a zero-length action when none is given), and the text change. The whole
        /// action lasts as long as the longest of the three.
        /// </summary>
        private AbstractAction SetValueWithAnimation(Node node, double value, AbstractAction endAction = null)
        {
            const string stateName = "collect";
            int duration = node.GetStateDuration(stateName);
            var changeStateAction = new ChangeStateAndWaitDurationAction(node, stateName, null);
            AbstractAction setValueAction = SetValue(node, value);
            return new ParallelAction(changeStateAction, endAction ?? new EmptyIntervalAction(0), setValueAction);
        }

        /// <summary>
        /// Every "SymbolPrice"/"Credit" symbol flies into the activator while the activator's text
        /// counts up. A "Collect"/"All" group must be present, otherwise a zero-length action is
        /// returned. The result is a sequence: show the initial value, run all the per-symbol
        /// chains, then write the final accumulated win from the response.
        /// </summary>
        public AbstractAction CollectAll()
        {
            ReelEngine.NetAPI.SpecialSymbolGroup prize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Collect", "All").FirstOrDefault();
            ReelEngine.NetAPI.SpecialSymbolGroup lastPrize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "AccumulatedWin", "Final").FirstOrDefault();
            ReelEngine.NetAPI.SpecialSymbolGroup initialPrize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "AccumulatedWin", "Initial").FirstOrDefault();
            if (prize == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            bool hadFinished = CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && CurrentResponse.FreeSpinsInfo.Event == "finished" ;

            List<AbstractAction> actionsToWait = new List<AbstractAction>();
            // With no initial group, the count starts from 0.
            double initialWin = initialPrize?.TotalJackPotWin ?? 0;
            // Sorted by reel, then by line within the reel, so symbols are collected column by
            // column. The query is deferred and is evaluated again on each enumeration and by
            // Last().
            var specialSymbols = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "SymbolPrice", "Credit")
                .OrderBy(symbolPrize => _reelsEngine.GetReelByPosition(symbolPrize.Positions[0].Value))
                .ThenBy(symbolPrize => _reelsEngine.GetLineByPosition(symbolPrize.Positions[0].Value));
            // Here the collector is the activator itself, at the first position of the final
            // group.
            int collectorPosition = lastPrize.Positions[0].Value;
            Vector2D iconSize = _reelsEngine.ReelConfig.SymbolSizeByReel[_reelsEngine.GetReelByPosition(collectorPosition)];
            var activatorEntity = _reelsEngine.GetReelStopedEntities(collectorPosition).First();
            var activatorNode = activatorEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
            actionsToWait.Add(SetValue(activatorNode, initialWin));
            List<AbstractAction> reelsActions = new List<AbstractAction>();
            // Running total shown on the activator. Example: with an initial 5 and symbols worth 2
            // and 3, it shows 7 after the first symbol and 10 after the second.
            double valueToShow = initialWin;
            foreach (var prizeSpecial in specialSymbols)
            {
                int position = prizeSpecial.Positions[0].Value;
                double symbolWin = prizeSpecial.TotalJackPotWin.Value;
                valueToShow += symbolWin;
                string symbolText = NumberFormatter.FormatLongCoins1K(symbolWin);
                var wrapperAction = _flyActionHelper
                    .CollectFromIconToIcon(position, collectorPosition, symbolWin, true, false, "featureText.scene", "txt", "anim", symbolText,
                        true, true, 0, 100000, true, false);

                List<AbstractAction> actions = new List<AbstractAction>()
                {
                    new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance($"collect_{prizeSpecial.SymbolId}").Play("play")),
                    CollectWithAnimation(position, wrapperAction.ToSequence()),
                };
                // Only the last symbol in sort order, matched by reference, gets the extra
                // "collect_1500" sound before the activator update.
                if (prizeSpecial == specialSymbols.Last())
                {
                    actions.Add(new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("collect_1500").Play("play")));
                }
                // valueToShow is passed by value, so this step shows the total up to and including
                // the current symbol, not the final total.
                actions.Add(SetValueWithAnimation(activatorNode, valueToShow));
                
                reelsActions.Add(actions.ToSequence());
            }
            
            // The per-symbol chains are combined by ToParallelWithInterval with 600.
            AbstractAction parallelReelsActions = reelsActions.ToParallelWithInterval(600);
            actionsToWait.Add(parallelReelsActions);
            // The last step writes the final accumulated win from the response, so the displayed
            // value ends on that figure rather than on the summed running total.
            actionsToWait.Add(SetValue(activatorNode, lastPrize.TotalJackPotWin.Value));
            return new SequenceAction(actionsToWait);
        }

        /// <summary>
        /// Plays the icon's "collect" animation for its longest duration and starts flyAction
        /// halfway through. Example: a duration of 900 starts the fly at 450, and integer division
        /// also turns 901 into 450. The returned action ends when the longer of its two branches
        /// ends.
        /// </summary>
        private AbstractAction CollectWithAnimation(int position, AbstractAction flyAction)
        {
            const string animName = "collect";
            int maxAnimDuration = _reelsEngine.IconAnimationHelper.GetMaxAnimDuration(position, animName);
            
            return new ParallelAction(
                new SequenceAction(
                    new FuncIntervalAction(() =>
                        _reelsEngine.IconAnimationHelper.StartAnimOnIcon(position, animName, keepLastFrame: false)),
                    new EmptyIntervalAction(maxAnimDuration),
                    new FuncIntervalAction(() =>
                        _reelsEngine.IconAnimationHelper.StopAnimOnIcon(position, animName, removeKeepLastFrameIndex: false))),
                new SequenceAction(new EmptyIntervalAction(maxAnimDuration / 2),
                    flyAction));
        }

        /// <summary>
        /// For each position of the "Collect"/"Collector" group, every credit symbol flies into
        /// that collector, then the collector flies its pooled sum to the activator. Without a
        /// "Collector" group, a zero-length action is returned. The final step writes the final
        /// accumulated win from the response.
        /// </summary>
        public AbstractAction CollectOnCollector()
        {
            ReelEngine.NetAPI.SpecialSymbolGroup prize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Collect", "Collector").FirstOrDefault();
            ReelEngine.NetAPI.SpecialSymbolGroup lastPrize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "AccumulatedWin", "Final").FirstOrDefault();
            ReelEngine.NetAPI.SpecialSymbolGroup initialPrize = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "AccumulatedWin", "Initial").FirstOrDefault();
            if (prize == null)
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actionsToWait = new List<AbstractAction>();
            // Starts from the initial accumulated win and keeps growing across all collectors.
            double valueToShow = initialPrize.TotalJackPotWin.Value;
            
            var symbols = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "SymbolPrice", "Credit")
                .OrderBy(symbolPrize => _reelsEngine.GetReelByPosition(symbolPrize.Positions[0].Value))
                .ThenBy(symbolPrize => _reelsEngine.GetLineByPosition(symbolPrize.Positions[0].Value));
            
            int collectorPosition = lastPrize.Positions[0].Value;
            Vector2D iconSize = _reelsEngine.ReelConfig.SymbolSizeByReel[_reelsEngine.GetReelByPosition(collectorPosition)];
            var activatorEntity = _reelsEngine.GetReelStopedEntities(collectorPosition).First();
            var activatorNode = activatorEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
            actionsToWait.Add(SetValue(activatorNode, valueToShow));

            // Collectors are handled in the order of prize.Positions. poolWin restarts at 0 for
            // each collector, but valueToShow does not, so each symbol is added once per
            // collector. Example: initial 5, symbols worth 2 and 3, and two collectors give pools
            // of 5 each and activator totals of 10, then 15.
            for (int i = 0; i < prize.Positions.Count; i++)
            {
                int position = prize.Positions[i].Value;
                double prizeWin = prize.PositionsWin[i].Value;
                var entity = _reelsEngine.GetReelStopedEntities(position).First();
                var node = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                List<AbstractAction> actionsSymbolToCollector = new List<AbstractAction>();
                double poolWin = 0;
                foreach (var symbol in symbols)
                {
                    int symbolPosition = symbol.Positions[0].Value;
                    double symbolWin = symbol.TotalJackPotWin.Value;
                    valueToShow += symbolWin;
                    poolWin += symbolWin;
                    string symbolText = NumberFormatter.FormatLongCoins1K(symbolWin);
                    
                    var wrapperAction = _flyActionHelper
                        .CollectFromIconToIcon(symbolPosition, position, symbolWin, true, false, "featureText.scene", "txt", "anim", symbolText);
                    List<AbstractAction> actions = new List<AbstractAction>()
                    {
                        new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance($"collect_{symbol.SymbolId}").Play("play")),
                        CollectWithAnimation(symbolPosition, wrapperAction.ToSequence()),
                    };
                    // Only the last symbol in each collector's pass gets the extra "collect_16"
                    // sound.
                    if (symbol == symbols.Last())
                    {
                        actions.Add(new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("collect_16").Play("play")));
                    }
                    // The collector's text shows its pool so far; with symbols worth 2 and 3 it
                    // shows 2, then 5.
                    actions.Add(SetValueWithAnimation(node, poolWin));
                    
                    actionsSymbolToCollector.Add(actions.ToSequence());
                }
                
                // The collector's own step: a sound, then its "collect" animation with a fly of
                // poolWin to the activator using "feature.scene" and "icon_txt", then the
                // "collect_1500" sound.
                AbstractAction reelSequenceActionsToCollector = new AbstractAction[]
                {
                    new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance($"collect_16").Play("play")),
                    CollectWithAnimation(position, _flyActionHelper.CollectFromIconToIcon(position, collectorPosition, poolWin, false, false, "feature.scene", "icon_txt", "anim", null, true, true, 0, 100000, true, false).ToSequence()),
                    new FuncIntervalAction(() => _regularSpinSoundModel.GetSoundInstance("collect_1500").Play("play"))
                }.ToSequence();
                
                AbstractAction parallelEmptyActionToCollector = actionsSymbolToCollector.ToParallelWithInterval(600);
                // For each collector: its symbol chains, a 600 wait, the collector's collect state
                // with its pool value while its fly to the activator runs, then the activator's
                // collect state with the running total. Each entry goes into an outer sequence, so
                // collectors run one after another.
                actionsToWait.Add(new SequenceAction(parallelEmptyActionToCollector, new EmptyIntervalAction(600), SetValueWithAnimation(node, poolWin, reelSequenceActionsToCollector), SetValueWithAnimation(activatorNode, valueToShow)));
            }
            
            // Ends on the final accumulated win from the response, whatever the running total
            // reached.
            actionsToWait.Add(SetValue(activatorNode, lastPrize.TotalJackPotWin.Value));

            return new SequenceAction(actionsToWait);
        }
    }
}
