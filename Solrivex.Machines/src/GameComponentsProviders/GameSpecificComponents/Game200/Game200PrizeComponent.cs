/*
 * Builds the animation action trees for this game's prize symbols: hiding credit prizes, restoring
 * or upgrading prizes, turning a reel into the activator, and flying collected values into the
 * activator and then to the total-win bar. Each public method reads the special symbols of
 * CurrentResponse and returns an AbstractAction for the caller to play; several return a
 * zero-length EmptyIntervalAction when there is nothing to show. Some values are read when the
 * tree is built and others inside lambdas when it plays. Prizes are looked up through dictionaries
 * keyed by each group's first position, one per subtype (credit, final, watermark, free spins).
 * CollectFg and CollectCredits share the fly helper and switch its interpolation function, and
 * CollectCredits ends by calling ShowTotalWin to hand the collected sum to the total-win
 * controller and balance updater.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    class Game200PrizeComponent : ExtendedSlotGameComponentProvider
    {
        /// <summary>
        /// Resolved with "as", so it is null if the registered IFlyActionHelper is not a
        /// FlyActionHelper; the constructor dereferences it at once to compute _betweenStartFly.
        /// </summary>
        readonly FlyActionHelper _flyActionHelper;
        readonly MultiSceneReelsEngineV2 _reelsEngine;
        readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        readonly Node _root;
        private readonly IFeatureWinHolder _featureWinHolder;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly ITotalWinControllerProvider _totalWinControllerProvider;
        private readonly ITotalWinHolderProvider _totalWinHolderProvider;
        readonly ExtendedMultiSceneIconWithValuesProvider _valuesProvider;
        readonly IReelSoundModel _reelSoundModel;
        private readonly int _betweenStartFly;
        readonly ISoundInstance _collectSound;
        readonly ISoundInstance _collectFinalSound;
        readonly ISoundInstance _collectActivatorSound;
        readonly ISoundInstance _hidePrizesSound;
        readonly ISoundInstance _updatePrizesSound;
        readonly ISoundInstance _showPrizesSound;
        /// <summary>
        /// Component index used to pull the Pulse Node out of a reel entity; every method that
        /// animates an icon node goes through it.
        /// </summary>
        readonly Pulse.Entities.Index _iconNodeIndex;
        readonly IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// Lazy, so FastSpinsController is resolved on the first ShowTotalWin call rather than
        /// during construction.
        /// </summary>
        readonly Lazy<FastSpinsController> _fastSpinsController;
        readonly Game200WatermarksComponent _watermarkController;
        readonly Game200TransformHelper _transformHelper;
        readonly Game200Constants _constants;

        /// <summary>
        /// Read through the provider on every access, so it returns whatever controller the
        /// provider holds at that moment.
        /// </summary>
        ITotalWinController TotalWinController => _totalWinControllerProvider.Controller;
        private static readonly Func<Vector2D, Vector2D, float, Vector2D> _defaultInterpolationFunction = Vector2D.LinearInterpolation;
        /// <summary>
        /// Static but assigned in every constructor, so all instances share the closure over the
        /// most recently built component's reels engine.
        /// </summary>
        private static Func<Vector2D, Vector2D, float, Vector2D> _curvyInterpolationFunction;
        public Game200PrizeComponent(ServiceContainer container) : base(container)
        {
            _flyActionHelper = container.GetService<IFlyActionHelper>() as FlyActionHelper;
            // A direct cast: construction throws if the game engine is not a
            // MultiSceneReelsEngineV2.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _root = container.GetService<ISlotGame>().GameNode;
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _totalWinControllerProvider = container.GetService<ITotalWinControllerProvider>();
            _totalWinHolderProvider = container.GetService<ITotalWinHolderProvider>();
            _valuesProvider = container.GetService<MultiSceneIconWithValuesProvider>() as ExtendedMultiSceneIconWithValuesProvider;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // Stagger between successive flights in ToParallelWithInterval, two thirds of the
            // feature scene's "anim" state. The division is done before the multiplication on an
            // int result, e.g. 1000 gives 1000 / 3 = 333, then 666.
            _betweenStartFly = _flyActionHelper.LoadSceneToSlot("feature.scene").GetStateDuration("anim") / 3 * 2;
            _collectSound = _reelSoundModel.GetSoundInstance("collect");
            _collectFinalSound = _reelSoundModel.GetSoundInstance("collect_final");
            _collectActivatorSound = _reelSoundModel.GetSoundInstance("collect_activator");
            _hidePrizesSound = _reelSoundModel.GetSoundInstance("transform_sticky");
            _updatePrizesSound = _reelSoundModel.GetSoundInstance("upgrade");
            _showPrizesSound = _reelSoundModel.GetSoundInstance("transform");
            _iconNodeIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            // The method group is passed as the factory, so GetService runs only when Value is
            // first read.
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);
            _watermarkController = container.GetService<Game200WatermarksComponent>();
            _transformHelper = container.GetService<Game200TransformHelper>();
            _constants = container.GetService<Game200Constants>();

            // Hermite curve whose end tangents scale with symbol size. When start and end share a
            // Y the tangents are vertical, offset by two symbol heights, so a flight along one row
            // arcs instead of running flat. Otherwise the tangents are horizontal, offset by four
            // symbol widths.
            _curvyInterpolationFunction = (start, end, value) =>
            {
                float xHermiteStart = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 4;
                float xHermiteEnd = end.X - _reelsEngine.InternalConfig.SymbolSize.X * 4;

                float yHermiteStart = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 2;
                float yHermiteEnd = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y * 2;

                return start.Y == end.Y
                    ? Vector2D.HermiteInterpolation(new Vector2D(0, yHermiteStart), start, end, new Vector2D(0, yHermiteEnd), value)
                    : Vector2D.HermiteInterpolation(new Vector2D(xHermiteStart, 0), start, end, new Vector2D(xHermiteEnd, 0), value);
            };
        }

        /// <summary>
        /// Clears credit icons, and any activated cells, off the reels at the start of a free spin,
        /// leaving watermarks where the response marks them.
        /// </summary>
        public AbstractAction HidePrizes()
        {
            // Runs only during an ongoing free-spin round: not on a base spin, and not on the
            // "started" or "finished" event. It also needs ViewReels to walk the grid.
            if (!(CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started" && CurrentResponse.FreeSpinsInfo.Event != "finished")
                || CurrentResponse.ViewReels == null)
            {
                return new EmptyIntervalAction(0);
            }
            var watermarkSymbol = GetSpecialSymbolByMarker(CurrentResponse, "Watermark");
            // A missing Watermark or Activated group becomes an empty array, so the Contains
            // checks below simply return false.
            var watermarkPositions = watermarkSymbol?.Positions ?? new int?[0];
            var activatedSymbol = GetSpecialSymbolByMarker(CurrentResponse, "Activated");
            var activatedPositions = activatedSymbol?.Positions ?? new int?[0];

            var positionPrizeMap = GetPositionPrizeMap(Game200Constants.CreditPrize);
            var actions = new List<AbstractAction>();
            for (int reelPos = 0; reelPos < _reelsEngine.ReelConfig.ReelCount; reelPos++)
            {
                for (int linePos = 0; linePos < _reelsEngine.ReelConfig.LineCount; linePos++)
                {
                    var symbol = CurrentResponse.ViewReels[reelPos][linePos];
                    var gamePos = _reelsEngine.GetPosition(reelPos, linePos);
                    // A cell is hidden if it shows the credit icon or is an activated position;
                    // every other cell is skipped.
                    if (symbol != Game200Constants.CreditIcon && !activatedPositions.Contains(gamePos)) continue;
                    var parallelActions = new List<AbstractAction>()
                    {
                        _transformHelper.TrasformWithAnimation(gamePos, Game200Constants.EmptyIcon, "hide")
                    };
                    // The watermark is created at play time with the credit prize of the same
                    // position. The dictionary indexer throws if a watermark cell has no credit
                    // prize group.
                    if (watermarkPositions.Contains(gamePos))
                    {
                        var prize = positionPrizeMap[gamePos];
                        parallelActions.Add(new FuncIntervalAction(() => _watermarkController.Create(prize), true));
                    }
                    actions.Add(parallelActions.ToParallel());
                }
            }

            // The sound action is added only after this check, so a spin with nothing to hide
            // neither plays the sound nor produces a non-empty action.
            if (!actions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // Stopping before playing restarts the sound if it is still running from an earlier
            // call. The same pattern is used for every sound in this class.
            actions.Add(new SequenceAction(
                new StopSoundAction(_hidePrizesSound),
                new PlaySoundAction(_hidePrizesSound)
            ));

            return actions.ToParallel();
        }

        /// <summary>
        /// Plays the upgrade on one prize icon: it attaches the new value descriptor, sets the
        /// upgrade text, waits out the "upgrade" state, flags the entity for refresh and returns
        /// the node to "default".
        /// </summary>
        public AbstractAction UpdatePrize(SpecialSymbolGroup prize)
        {
            var firstPos = prize.FirstPosition;
            // Only the first stopped entity at the group's first position is animated, even if the
            // group spans several positions.
            var iconEntity = _reelsEngine.GetReelStopedEntities(firstPos).FirstOrDefault();
            var iconNode = iconEntity.Get<Node>(_iconNodeIndex);
            // Read while the action is built, not when it plays, so the text shows the value from
            // the response current at build time.
            var totalJackpot = prize.TotalJackPotWin.Value;

            var descriptorAction = new FuncIntervalAction(() =>
            {
                var valueDiscriptior = _valuesProvider.GetValueDescriptionFromGroup(prize);
                iconEntity.AddComponent("IconValue", valueDiscriptior);
                Game200HelperComponent.SetValue(iconNode, "icon_txt_upgrade", totalJackpot);
            });
            var upgradeAnimationAction = new ChangeStateAndWaitDurationAction(iconNode, "upgrade");
            var updateAction = new FuncIntervalAction(() =>
            {
                // Added after the upgrade animation finishes, so the refresh picks up the
                // IconValue component attached in the first step.
                iconEntity.AddComponent("NeedUpdate", true);
            });
            var backToDefaultStateAction = new ChangeStateAction(iconNode, "default");

            return new SequenceAction(descriptorAction, upgradeAnimationAction, updateAction, backToDefaultStateAction);
        }

        /// <summary>
        /// Upgrades every final-prize group together, each alongside the matching watermark update,
        /// plus one shared sound.
        /// </summary>
        public AbstractAction UpdatePrizes()
        {
            var updatePrices = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "SymbolPrice", Game200Constants.FinalPrize);
            if (!updatePrices.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            foreach (var prize in updatePrices)
            {
                actions.Add(new ParallelAction(
                    UpdatePrize(prize),
                    new FuncIntervalAction(() => _watermarkController.Update(prize))
                ));
            }

            actions.Add(new SequenceAction(
                new StopSoundAction(_updatePrizesSound),
                new PlaySoundAction(_updatePrizesSound)
            ));

            return actions.ToParallel();
        }

        /// <summary>
        /// Turns the activator reel's icons into full activator icons behind a transform animation.
        /// The Activated group's CollectCount is used as a game position, and its reel selects both
        /// the "transform_activator_" node and the column to replace.
        /// </summary>
        public AbstractAction ActivateActivator()
        {
            var activatedSymbol = GetSpecialSymbolByMarker(CurrentResponse, "Activated");
            if (activatedSymbol == null) return new EmptyIntervalAction(0);
            var position = activatedSymbol.CollectCount.Value;
            int activatorReel = _reelsEngine.GetReelByPosition(position);

            var replaceIconAction = new FuncIntervalAction(() =>
            {
                // Each line of that reel gets the full-activator id combined with the line index
                // i, and the icon resource is re-attached so the entity shows the new art. Cells
                // with no stopped entity are skipped.
                for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                {
                    int gamePos = _reelsEngine.GetPosition(activatorReel, i);
                    Entity iconEntity = _reelsEngine.GetReelStopedEntities(gamePos).FirstOrDefault();
                    if (iconEntity == null) continue;
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, iconEntity, Game200Constants.FullActivatorIcon + i);
                    Game141HelperComponent.AddIconToEntity(_reelsEngine.EntityEngine, _iconResourceProvider, iconEntity);
                }
            });

            var transformActivator = _root.FindById(string.Format("transform_activator_{0}", activatorReel));

            // Order matters: fading is switched off first, the icons are swapped only after the
            // transform animation has run its full duration, the node is reset to "default", and
            // the response's win lines are cleared last.
            return new SequenceAction(
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)),
                new ChangeStateAndWaitDurationAction(transformActivator, "anim"),
                replaceIconAction,
                new ChangeStateAction(transformActivator, "default"),
                new FuncIntervalAction(() => CurrentResponse.ClearWinLines())
            );
        }

        /// <summary>
        /// Flies each activated free-spin prize into the activator, then plays the win animations.
        /// Free-spin prizes whose first position is not activated are skipped.
        /// </summary>
        public AbstractAction CollectFg()
        {
            var activatedSymbol = GetSpecialSymbolByMarker(CurrentResponse, "Activated");
            if (activatedSymbol == null) return new EmptyIntervalAction(0);

            const int activatorReel = 5;
            // Position 5 is the fly target for every prize. Its stopped icon node plays "collect"
            // after each arrival, and its "feature_holder" child gives the landing offset.
            var activatorNode = _reelsEngine.GetReelStopedEntities(activatorReel).First().Get<Node>(_iconNodeIndex);

            var prizes = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "SymbolPrice", Game200Constants.FreeSpins).ToList();
            if (!prizes.Any()) return new EmptyIntervalAction(0);

            var holderOffset = GetHolderOffset(activatorReel, "feature_holder");
            var flyActions = new List<AbstractAction>();
            // Starts with the activator's "win_fs" animation, so this list is never empty even
            // when every prize is skipped; each collected prize adds its own "anim".
            var activateAnimation = new List<AbstractAction>() { _reelsEngine.IconAnimationHelper.StartWaitStopAnimOnIcon(activatorReel, "win_fs") };

            // Set before the flights are built, so icon-to-icon flights follow the curved path.
            // CollectCredits resets it to the linear function before its flight to the total-win
            // bar.
            _flyActionHelper.InterpolationFunction = _curvyInterpolationFunction;
            foreach (var prize in prizes)
            {
                var position = prize.FirstPosition;
                if (!activatedSymbol.Positions.Contains(position))
                {
                    continue;
                }
                activateAnimation.Add(_reelsEngine.IconAnimationHelper.StartWaitStopAnimOnIcon(position, "anim"));
                // Per prize: play the collect sound, run the icon's collect animation with the
                // flight starting halfway through it, then wait out the activator's "collect"
                // state.
                var flyAction = new SequenceAction(
                    new FuncIntervalAction(() => _collectSound.Play()),
                    CollectWithAnimation(position, 
                        _flyActionHelper.CollectFromIconToIcon(position, activatorReel, prize.TotalJackPotWin.Value, true, false, "feature.scene", "icon_txt", "anim",
                            endOffset: holderOffset).ToSequence()),
                    new ChangeStateAndWaitDurationAction(activatorNode, "collect")
                );

                flyActions.Add(flyAction);
            }

            // Flights start _betweenStartFly apart. After they finish and a fixed pause, fading is
            // re-enabled and all win animations play together.
            var action = new SequenceAction(
                flyActions.ToParallelWithInterval(_betweenStartFly),
                new EmptyIntervalAction(_constants.BetweenPrizeColllectAndActivatorCollect),
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true)),
                activateAnimation.ToParallel()
                );

            return action;
        }

        /// <summary>
        /// Moves a feature win into the total-win display, then settles on the final total.
        /// isFreeSpins is captured at build time, while the totals are read from CurrentResponse
        /// when the lambdas run.
        /// </summary>
        public AbstractAction ShowTotalWin(double featureWin)
        {
            var isFreeSpins = CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started";

            // Only the pause below depends on fast spins (500 or 800 after adding 200); the
            // controller calls still pass 600 as their duration.
            int totalAddingTime = _fastSpinsController.Value.IsFastSpinsEnable ? 300 : 600;

            var action = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _featureWinHolder.ReduceRemainingFeatureWin(featureWin);
                    if (isFreeSpins)
                    {
                        var fsWin = CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
                        // Differences are compared against 0.1 rather than zero to absorb
                        // floating-point noise. Example: free-spin total 50, spin total 20,
                        // feature win 15 gives a credit win of 30, so AddCurrentWin(30, 20, 600)
                        // is called.
                        bool hasCreditWin = (fsWin - CurrentResponse.TotalWin) >= 0.1;
                        bool hasFgWin = (CurrentResponse.TotalWin - featureWin) >= 0.1;
                        if (!hasCreditWin)
                        {
                            // With no extra win the feature win is shown on its own; otherwise the
                            // remainder over featureWin is added to it.
                            if (!hasFgWin)
                            {
                                TotalWinController.ShowTotalWin(featureWin, 600);
                            }
                            else
                            {
                                TotalWinController.AddCurrentWin(CurrentResponse.TotalWin - featureWin, featureWin, 600);
                            }
                        }
                        else
                        {
                            TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, CurrentResponse.TotalWin, 600);
                        }
                    }
                    else
                    {
                        // Base-game case. Example: TotalWin 20 and featureWin 15 differ by 5 ≥
                        // 0.1, so AddTotalWin(5, 15, 600) is called. If they were equal,
                        // featureWin alone would be shown.
                        bool hasFgWin = CurrentResponse.TotalWin - featureWin >= 0.1;
                        if (!hasFgWin)
                        {
                            TotalWinController.ShowTotalWin(featureWin, 600);
                        }
                        else
                        {
                            TotalWinController.AddTotalWin(CurrentResponse.TotalWin - featureWin, featureWin, 600);
                        }

                        // Balance updates resume only outside free spins. The argument is true
                        // only when fast spins are off.
                        _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
                    }
                }),
                new EmptyIntervalAction(totalAddingTime + 200),
                new FuncIntervalAction(() =>
                {
                    // After the pause the display is set to the full figure: the round's
                    // accumulated free-spin total, or the spin total in the base game.
                    if (isFreeSpins)
                    {
                        TotalWinController.ShowTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, 600);
                    }
                    else
                    {
                        TotalWinController.ShowTotalWin(CurrentResponse.TotalWin, 600);
                    }
                })
            );

            return action;
        }

        /// <summary>
        /// Restores the credit icon at activated positions that carry a watermark prize but no
        /// final prize, using the "hide" transform animation.
        /// </summary>
        public AbstractAction ShowPrizes()
        {
            var activatedSymbol = GetSpecialSymbolByMarker(CurrentResponse, "Activated");
            if (activatedSymbol == null) return new EmptyIntervalAction(0);

            var prizes = new List<AbstractAction>();

            var creditPrizesMap = GetPositionPrizeMap(Game200Constants.CreditPrize);
            var finalPrizesMap = GetPositionPrizeMap(Game200Constants.FinalPrize);
            var watermarkPrizesMap = GetPositionPrizeMap(Game200Constants.WatermarkPrize);
            
            // Positions are unwrapped with .Value, so an activated position without a value throws
            // here.
            var positions = activatedSymbol.Positions.Select(position => position.Value);
            foreach (var position in positions)
            {
                bool hasPrize = finalPrizesMap.ContainsKey(position);
                bool hasWatermark = watermarkPrizesMap.ContainsKey(position);

                if (!hasPrize && hasWatermark)
                {
                    prizes.Add(_transformHelper.TrasformWithAnimation(position, Game200Constants.CreditIcon, "hide"));
                }
            }

            if (prizes.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // The two sound actions come before the transforms in the sequence; the transforms
            // themselves all run in parallel.
            var action = new SequenceAction(
                new StopSoundAction(_showPrizesSound),
                new PlaySoundAction(_showPrizesSound),
                new ParallelAction(prizes)
            );

            return action;
        }

        /// <summary>
        /// Flies every activated non-free-spin prize into the activator while counting up its text,
        /// then flies the activator's value to the total-win bar and shows the total win.
        /// </summary>
        public AbstractAction CollectCredits()
        {
            var activatedSymbol = GetSpecialSymbolByMarker(CurrentResponse, "Activated");
            if (activatedSymbol == null) return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            const int activatorReel = 5;
            var activatorNode = _reelsEngine.GetReelStopedEntities(activatorReel).First().Get<Node>(_iconNodeIndex);

            var prizes = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "SymbolPrice", Game200Constants.FreeSpins)
                .Select(prize => prize.FirstPosition);

            var positionPrizeMap = GetPositionPrizeMap(Game200Constants.CreditPrize);
            var finalPrizesMap = GetPositionPrizeMap(Game200Constants.FinalPrize);
            var watermarkPrizesMap = GetPositionPrizeMap(Game200Constants.WatermarkPrize);

            var positions = activatedSymbol.Positions.Select(position => position.Value)
                .Except(prizes)
                .OrderBy(position => _reelsEngine.GetReelByPosition(position))
                .ThenBy(position => _reelsEngine.GetLineByPosition(position))
                .ToList();
            
            // Returns before the interpolation function is switched, so an empty collect leaves
            // the fly helper unchanged.
            if (!positions.Any()) return new EmptyIntervalAction(0);

            var holderOffset = GetHolderOffset(activatorReel, "feature_holder");

            double totalCollect = 0;

            _flyActionHelper.InterpolationFunction = _curvyInterpolationFunction;
            foreach (var position in positions)
            {
                // Final prizes win over watermark prizes, which win over credit prizes; see
                // GetPrizeToCollect.
                var prize = GetPrizeToCollect(position, positionPrizeMap, finalPrizesMap, watermarkPrizesMap);
                totalCollect += prize.TotalJackPotWin.Value;

                // Per-iteration copy of the running sum, so each lambda shows the total reached at
                // its own flight. Prizes 5, 10 and 3 display 5, 15 and 18, not 18 three times.
                var currentWinCopy = totalCollect;
                var flyAction = new List<AbstractAction> { new FuncIntervalAction(() => _collectSound.Play()),
                    CollectWithAnimation(position, 
                        _flyActionHelper.CollectFromIconToIcon(position, activatorReel, prize.TotalJackPotWin.Value, true, false, "feature.scene", "icon_txt", "anim",
                            endOffset: holderOffset).ToSequence(), "collect"),
                    new FuncIntervalAction(() => Game200HelperComponent.SetValue(activatorNode, "icon_txt", currentWinCopy))
                 };

                // A single position is both first and last, so it gets the final sound and the
                // "show_credit" state.
                if (position == positions.Last())
                {
                    flyAction.Add(new SequenceAction(
                        new StopSoundAction(_collectFinalSound),
                        new PlaySoundAction(_collectFinalSound)
                        ));
                }

                // The first arrival also plays "show_credit" alongside "collect", which brings up
                // the activator's counter; later arrivals only play "collect".
                if (position == positions.First())
                {
                    flyAction.Add(new ParallelAction(
                        new ChangeStateAndWaitDurationAction(activatorNode, "collect"),
                        new ChangeStateAndWaitDurationAction(activatorNode, "show_credit")
                    ));
                }
                else
                {
                    flyAction.Add(new ChangeStateAndWaitDurationAction(activatorNode, "collect"));
                }

                actions.Add(flyAction.ToSequence());
            }


            // Takes the "icon_txt_holder" child's position on the activator icon as the start
            // offset, so the flight to the total-win holder leaves from the displayed counter.
            var holderTotalPosition = GetHolderOffset(activatorReel, "icon_txt_holder");
            var hideCreditValue = new ChangeStateAndWaitDurationAction(activatorNode, "hide_credit");

            // Restores the linear path before this flight is built, undoing the curvy setting used
            // for the prize flights above.
            _flyActionHelper.InterpolationFunction = _defaultInterpolationFunction;
            var flyToTotalWinBar = _flyActionHelper.CollectFromIconToMachineHolderWithStartOffset(
                activatorReel, _flyActionHelper.GetDestinationMovingScenePosition(_totalWinHolderProvider.TotalWinHolder), holderTotalPosition,
                value: 0, showValueOnScene: true, isMultiplier: false, featureSceneName: "feature.scene", featureFlyState: "anim").ToSequence();

            // The amount handed to ShowTotalWin is the Activated group's TotalJackPotWin, not the
            // totalCollect computed above.
            var showTotalWinBar = ShowTotalWin(activatedSymbol.TotalJackPotWin.Value);

            var collectActivator = new SequenceAction(
                new ParallelAction(flyToTotalWinBar, hideCreditValue),
                showTotalWinBar);

            var activationAnimation =
                _reelsEngine.IconAnimationHelper.StartWaitStopAnimOnIcon(activatorReel, "win_credit");
            // The activator's "win_credit" animation starts at once; after a 1000 delay the
            // activator sound plays, the counter hides while the value flies to the bar, and then
            // the total win is shown.
            var totalParallelBar = new ParallelAction(
                activationAnimation,
                new SequenceAction(
                    new EmptyIntervalAction(1000), 
                    new StopSoundAction(_collectActivatorSound),
                    new PlaySoundAction(_collectActivatorSound),
                    collectActivator));

            // Overall order: staggered prize flights, the fixed pause, then the activator's
            // collection.
            var action = new SequenceAction(
                actions.ToParallelWithInterval(_betweenStartFly),
                new EmptyIntervalAction(_constants.BetweenPrizeColllectAndActivatorCollect),
                totalParallelBar
            );

            return action;
        }


        /// <summary>
        /// Picks the prize shown at a position by priority: final, then watermark, then initial
        /// credit. The last lookup throws if the position has none of the three.
        /// </summary>
        SpecialSymbolGroup GetPrizeToCollect(int position, Dictionary<int, SpecialSymbolGroup> initialPrizes,
            Dictionary<int, SpecialSymbolGroup> finalPrizes, Dictionary<int, SpecialSymbolGroup> watermarkPrizes)
        {
            if (finalPrizes.ContainsKey(position)) return finalPrizes[position];
            if (watermarkPrizes.ContainsKey(position)) return watermarkPrizes[position];
            return initialPrizes[position];
        }

        /// <summary>
        /// Keys each SymbolPrice group of the subtype by its first position. ToDictionary throws if
        /// two groups share a first position.
        /// </summary>
        Dictionary<int, SpecialSymbolGroup> GetPositionPrizeMap(string subtype)
        {
            return GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "SymbolPrice", subtype).ToDictionary(prize => prize.FirstPosition);
        }

        /// <summary>
        /// Returns the transform position of a named child node inside the first stopped icon at
        /// the position; the flights use it as a start or end offset.
        /// </summary>
        Vector2D GetHolderOffset(int position, string name)
        {
            var iconEntity = _reelsEngine.GetReelStopedEntities(position).First();
            var iconNode = iconEntity.Get<Node>(_iconNodeIndex);
            return iconNode.FindById(name).TransformModel.Position;
        }
        
        /// <summary>
        /// Starts the icon animation and the flight together, delaying the flight by half the
        /// animation's duration. For example, an 800-long animation launches the flight at 400.
        /// </summary>
        AbstractAction CollectWithAnimation(int position, AbstractAction flyAction, string animName = "collect")
        {
            var animStartAction = _reelsEngine.IconAnimationHelper.StartWaitStopAnimOnIcon(position, animName);
            var animDuration = animStartAction.Duration;
            var flyDelay = animDuration / 2;
            var parallelAction = new ParallelAction(animStartAction, new SequenceAction(new EmptyIntervalAction(flyDelay), flyAction));

            return parallelAction;
        }
    }
}
