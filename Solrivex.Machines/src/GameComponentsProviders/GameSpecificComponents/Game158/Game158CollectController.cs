/*
 * Builds the animation sequences that collect symbol prize wins on the reels and move their values
 * to a collector symbol or to the footer's total-win holder. CollectPrizes is used when an
 * "Activated" group is present: it flies each "SymbolPrize" value to the activator entities, adds
 * up the collected amount on their text, and then flies that sum to the footer "TotalWinHolder".
 * CollectPrizesOnRespinEnd flies each prize straight to the footer and finally writes the
 * "RespinsTotalWin" value into the state machine's current response. Both methods only build
 * actions. The closures run later, in order, when the returned SequenceAction plays, so the
 * captured local totals change at play time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    /// <summary>
    /// Relies on FlyActionHelper, whose CollectFromIconToMachineHolderWithStartOffset returns a
    /// pair of actions that each flight here adds in order (Item1, then Item2). Its
    /// InterpolationFunction property is set before each phase's flights are built.
    /// </summary>
    internal class Game158CollectController : FlyActionHelper, IGame158CollectController
    {
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly ServiceContainer _container;
        /// <summary>
        /// Starts out null and is filled on first use by TotalWinController.
        /// </summary>
        protected ITotalWinController _totalWinController;
        private readonly IReelSoundModel _reelsSoundModel;
        protected readonly Node _root;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IBalanceUpdater _balanceUpdater;

        /// <summary>
        /// Resolves the controller from ITotalWinControllerProvider on first access and caches it,
        /// so that provider is not needed during construction.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);
        }

        /// <summary>
        /// Overridable path shape for flights from prize icons to the collector; defaults to
        /// linear.
        /// </summary>
        protected virtual Func<Vector2D, Vector2D, float, Vector2D> ToIconInterpolation
        {
            get => Vector2D.LinearInterpolation;
        }

        /// <summary>
        /// Overridable path shape for flights into the footer total-win holder; defaults to linear.
        /// </summary>
        protected virtual Func<Vector2D, Vector2D, float, Vector2D> ToTotalWinInterpolation
        {
            get => Vector2D.LinearInterpolation;
        }

        /// <summary>
        /// Maps a collected entity's "DrawableIndex" value to the personal jackpot index passed to
        /// ResetJackpotValue; for example, drawable 18 resets jackpot 3. Drawables not listed reset
        /// nothing.
        /// </summary>
        private readonly Dictionary<int, int> _jpIcons = new()
        {
            { 18, 3 },
            { 19, 4 },
        };

        /// <summary>
        /// Resolves every service once, up front. The engine is cast with `as`, so any engine other
        /// than MultiSceneReelsEngineV2 leaves _reelEngine null.
        /// </summary>
        public Game158CollectController(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _root = container.GetService<ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
        }

        /// <summary>
        /// Text shown on a flying value; overridable, and defaults to the compact 1K coin format.
        /// </summary>
        protected virtual string GetFeatureSceneValueString(double value)
        {
            return NumberFormatter.FormatLongCoins1K(value);
        }

        protected virtual string GetCollectFromIconToCollectorFeatureStateName(SpecialSymbolGroup specialSymbol)
        {
            return "anim";
        }

        protected virtual string GetCollectFromIconToHudFeatureStateName(SpecialSymbolGroup specialSymbol)
        {
            return "anim";
        }

        /// <summary>
        /// Pause in the sequence between writing the final sum on the collector and starting its
        /// "collect" animation; defaults to 0.
        /// </summary>
        protected virtual int BeforeCollectFromActivatorDelay
        {
            get => 0;
        }

        /// <summary>
        /// Returns a single sequence. The total is shown first; if the prizes sum to non-zero, the
        /// collector opens, each prize flies into it, the collector flies the sum to the footer,
        /// and the total win and balance updates are refreshed.
        /// </summary>
        public AbstractAction CollectPrizes(ISpinResponse response)
        {
            var jackpotSymbolGroups = response.SpecialSymbolGroups
                ?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Activated");

            // With no "Activated" group, nothing is collected and a zero-length action is
            // returned.
            if (jackpotSymbolGroups == null || !jackpotSymbolGroups.Any()) return new EmptyIntervalAction(0);

            var jackpotSymbolsForCollect = new List<AbstractAction>();
            // Each action list begins with a zero-length action, so the sequence is never built
            // from an empty list.
            jackpotSymbolsForCollect.Add(new EmptyIntervalAction(0));

            var symbolPrizes = response.SpecialSymbolGroups
                .Where(x => x.Type == "SymbolPrize").ToList();

            // A prize with a null win counts as 0 in the sum.
            var symbolPrizesTotalSum = symbolPrizes.Sum(x => x.TotalJackPotWin ?? 0);

            symbolPrizes.Sort((x, y) =>
            {
                int xc = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xl = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                int yc = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yl = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (xc > yc) return 1;
                if (xc < yc) return -1;

                if (xc == yc)
                {
                    if (xl > yl) return 1;
                    if (xl < yl) return -1;
                    return 0;
                }

                return 0;
            });

            // Null when no "WinLineSumWin" group exists; that null then carries into totalWin and
            // winLineSumWin.
            var activatorSymbolsTotalWin = response.SpecialSymbolGroups
                ?.FirstOrDefault(s => !string.IsNullOrEmpty(s.Type) && s.Type == "WinLineSumWin")
                ?.TotalJackPotWin.GetValueOrDefault();

            // The starting displayed total. In free spins it is the free-spins total minus all
            // prizes; otherwise it is the activator win. Each prize is added back when it lands.
            var totalWin = response.IsFreeSpins
                ? (response.FreeSpinsInfo.TotalWin ?? 0) - symbolPrizesTotalSum
                : activatorSymbolsTotalWin;

            // If any operand is null, the result is null and the comparison below is false, so
            // nothing is subtracted.
            var winLineSumWin = response.TotalWin - symbolPrizesTotalSum - activatorSymbolsTotalWin;

            if (winLineSumWin > 0)
            {
                totalWin -= symbolPrizesTotalSum;
            }

            // Runs first at play time. Because the closure captures totalWin, it sees whatever
            // value the variable holds at that moment.
            jackpotSymbolsForCollect.Add(new FuncIntervalAction(() =>
            {
                if (totalWin == 0)
                {
                    TotalWinController.ResetWinState();
                }
                else
                {
                    TotalWinController.ShowTotalWin(totalWin ?? 0, 600);
                }
            }));

            // The footer nodes are looked up once, when the sequence is built, and are reused by
            // the later closures.
            var f = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)!.Footer;
            var animNode = f.FindById("glowAnimation");
            Node toTotalWinHolderNode = f.FindById("TotalWinHolder");

            // totalIconCollectWin grows at play time, as each flight lands. totalCollectWin is
            // summed now, at build time, so it is already known for the final flight's text and
            // for the guard below.
            double totalIconCollectWin = 0;
            double totalCollectWin = 0;
            // The stopped entities at the first "Activated" group's position act as the collector
            // for every prize. That group exists because of the Any check above.
            var firstSymbolPosition = jackpotSymbolGroups.FirstOrDefault().FirstPosition;
            var symbolsForCollect = _reelEngine.GetReelStopedEntities(_reelEngine.GetReelByPosition(firstSymbolPosition),
                _reelEngine.GetLineByPosition(firstSymbolPosition));
            var symbolsForCollectAnimation = new List<AbstractAction>();
            symbolsForCollectAnimation.Add(new EmptyIntervalAction(0));

            // Holds the per-prize draw-animation resets, which are played in parallel just before
            // the collector opens.
            var drawAnimSymbols = new List<AbstractAction>();
            drawAnimSymbols.Add(new EmptyIntervalAction(0));

            foreach (var symbol in symbolPrizes)
            {
                // Set for every prize so that each icon-to-collector flight uses the icon
                // interpolation.
                InterpolationFunction = ToIconInterpolation;
                var collectActionFromIconToHud = new List<AbstractAction>();
                collectActionFromIconToHud.Add(new EmptyIntervalAction(0));
                var position = symbol.FirstPosition;
                var reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
                var line = (int)(position / _reelEngine.ReelConfig.ReelCount);
                var entities = _reelEngine.GetReelStopedEntities(reel, line, true);
                foreach (var entity in entities)
                {
                    var iconWin = symbol.TotalJackPotWin ?? 0;
                    // Flight from the prize icon to the collector, both offset by the icon center.
                    // It carries iconWin as "icon_txt" text and uses the overridable state name.
                    var collectActionFromIconToHudWithOffset = CollectFromIconToMachineHolderWithStartOffset(position,
                        GetStartMovingScenePosition(firstSymbolPosition, GetIconCenterPossitionOffset()), GetIconCenterPossitionOffset(), iconWin,
                        true, false, "feature.scene", 100000, "icon_txt",
                        GetCollectFromIconToCollectorFeatureStateName(symbol), GetFeatureSceneValueString(iconWin),
                        false, true);

                    var jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
                    // Read at build time and used later to decide whether a personal jackpot
                    // counter is reset.
                    var drawId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // Replaces the entity's "DrawAnimation" component with a zero-length action.
                    drawAnimSymbols.Add(new FuncIntervalAction(() =>
                    {
                        entity.AddComponent<AbstractAction>("DrawAnimation", new EmptyIntervalAction(0));

                    }));

                    collectActionFromIconToHud.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.StartAnimation(entity, "collect_sound");

                    }));

                    collectActionFromIconToHud.Add(collectActionFromIconToHudWithOffset.Item1);

                    collectActionFromIconToHud.Add(collectActionFromIconToHudWithOffset.Item2);

                    // Runs after the flight lands. It resets a matching jackpot counter, adds the
                    // prize to both totals, and restarts the collector text animation by sending
                    // "default_txt" and then "anim_txt". It then writes the running sum on every
                    // "icon_txt" node; for example, prizes of 50 and 30 make the text show 50 and
                    // then 80.
                    collectActionFromIconToHud.Add(new FuncIntervalAction(() =>
                    {
                        if (jackpotCounterProvider is not null && _jpIcons.ContainsKey(drawId))
                        {
                            jackpotCounterProvider.ResetJackpotValue(_jpIcons[drawId]);
                        }

                        totalWin += iconWin;
                        totalIconCollectWin += iconWin;

                        foreach (var symbolForCollect in symbolsForCollect)
                        {
                            var textNode = symbolForCollect.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .FindAllById<BitmapTextNode>("icon_txt");

                            var holderNode = symbolForCollect.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .FindById("text_node");
                            if (holderNode is not null)
                            {
                                holderNode.StateMachine.SendEvent(new ParamEvent<string>("default_txt"));
                                holderNode.StateMachine.SendEvent(new ParamEvent<string>("anim_txt"));
                            }

                            if (textNode != null && textNode.Any())
                            {
                                foreach (var node in textNode)
                                {
                                    node.Text = NumberFormatter.FormatLongCoins1K(totalIconCollectWin);
                                }
                            }
                        }
                    }));

                    totalCollectWin += iconWin;
                    collectActionFromIconToHud.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.StopAnimation(entity, "collect_sound");

                    }));

                }

                // Each prize's steps form their own sequence. These sequences are later played one
                // after another, in the sorted order.
                symbolsForCollectAnimation.Add(new SequenceAction(collectActionFromIconToHud));
            }

            // The collector phase is built only when the build-time prize sum is non-zero.
            // Otherwise the result only shows or resets the total.
            if (totalCollectWin != 0)

            {
                // Set before the collector's flight to the footer is built.
                InterpolationFunction = ToTotalWinInterpolation;
                // In parallel, this resets the prize icons' and the collector's draw animations
                // and puts "fade_static_icons" into "anim". The final step sends "default" to undo
                // it.
                jackpotSymbolsForCollect
                    .Add(new ParallelAction(new ParallelAction(drawAnimSymbols),
                        new FuncIntervalAction(() =>
                        {
                            
                            _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons")
                                .StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            foreach (var symbol in symbolsForCollect)
                            {
                                symbol.AddComponent<AbstractAction>("DrawAnimation", new EmptyIntervalAction(0));
                            }
                        })));

                // Opens the collector and blanks its text, so the running sum written by each
                // landing prize starts from empty.
                jackpotSymbolsForCollect
                    .Add(new FuncIntervalAction(() =>
                    {
                        foreach (var symbol in symbolsForCollect)
                        {
                            _reelEngine.StartAnimation(symbol, "open");
                            // clear text
                            var textNode = symbol.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .FindAllById<BitmapTextNode>("icon_txt");
                            if (textNode != null && textNode.Any())
                            {
                                foreach (var node in textNode)
                                {
                                    node.Text = "";
                                }
                            }
                        }
                    }));

                // Waits two thirds of the collector's "open" animation before prizes start to fly;
                // for example, a length of 900 gives a wait of 600.
                jackpotSymbolsForCollect.Add(
                    new EmptyIntervalAction(
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(symbolsForCollect.FirstOrDefault(), "open") * 2 / 3));


                jackpotSymbolsForCollect.Add(new SequenceAction(symbolsForCollectAnimation));

                // After the last prize lands, writes the final running sum on the collector
                // through the Game141 helper.
                jackpotSymbolsForCollect.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in symbolsForCollect)
                    {
                        Game141HelperComponent.SetTextOnEntity(
                            _reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity,
                            NumberFormatter.FormatLongCoins1K(totalIconCollectWin));
                    }
                }));

                jackpotSymbolsForCollect.Add(new EmptyIntervalAction(BeforeCollectFromActivatorDelay));

                jackpotSymbolsForCollect.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in symbolsForCollect)
                    {
                        _reelEngine.StartAnimation(entity, "collect");
                    }
                }));

                // Waits half of the "collect" animation before the sum leaves the collector.
                jackpotSymbolsForCollect.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(symbolsForCollect.FirstOrDefault(), "collect") / 2));

                // The flight starts from the "holder_txt" node of the collector entity; if none is
                // found it starts from the zero offset.
                var toTotalWinHolderNodeOfSymbol = symbolsForCollect.FirstOrDefault()
                    ?.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindById("holder_txt");
                Vector2D toTotalWinHolderNodeOfSymbolPosition = new Vector2D(Vector2D.Zero);
                if (toTotalWinHolderNodeOfSymbol != null) toTotalWinHolderNodeOfSymbolPosition = toTotalWinHolderNodeOfSymbol.TransformModel.Position;

                // The final flight starts at the first activator position and ends at
                // TotalWinHolder. Its win argument is 0, and its "activator_txt" text shows the
                // build-time totalCollectWin.
                var collectActionFromCollectorToHud = CollectFromIconToMachineHolderWithStartOffset(firstSymbolPosition,
                   GetDestinationMovingScenePosition(toTotalWinHolderNode), toTotalWinHolderNodeOfSymbolPosition, 0,
                   true, false, "feature.scene", 100000, "activator_txt",
                   "activator", GetFeatureSceneValueString(totalCollectWin),
                   false, true);


                // The collector plays "close" while its value flies, and the animation is stopped
                // after the flight.
                jackpotSymbolsForCollect.Add(new FuncIntervalAction(() =>
                {
                    foreach (var symbol in symbolsForCollect)
                    {
                        _reelEngine.StartAnimation(symbol, "close");
                    }
                }));

                jackpotSymbolsForCollect.Add(collectActionFromCollectorToHud.Item1);

                jackpotSymbolsForCollect.Add(collectActionFromCollectorToHud.Item2);

                jackpotSymbolsForCollect.Add(new FuncIntervalAction(() =>
                {
                    foreach (var symbol in symbolsForCollect)
                    {
                        _reelEngine.StopAnimation(symbol, "close");
                    }
                }));

                // Restores the faded icons, adds the collected amount to the displayed total, and
                // plays the footer glow.
                jackpotSymbolsForCollect.Add(new FuncIntervalAction(() =>
                {
                    _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons")
                        .StateMachine.SendEvent(new ParamEvent<string>("default"));
                    TotalWinController.AddTotalWin(totalWin ?? 0, totalIconCollectWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }));
                // Resumes balance updates, passing true when fast spins are disabled.
                jackpotSymbolsForCollect.Add(new FuncIntervalAction(() => _balanceUpdater.ResumeUpdate(!_container.GetService<FastSpinsController>().IsFastSpinsEnable)));
            }

            return new SequenceAction(jackpotSymbolsForCollect);
        }

        /// <summary>
        /// Unlike CollectPrizes, this does not return early. Each prize flies straight to the
        /// footer and adds to the total as it lands.
        /// </summary>
        public AbstractAction CollectPrizesOnRespinEnd(ISpinResponse response)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            var symbolPrizes = response.SpecialSymbolGroups
                .Where(x => x.Type == "SymbolPrize").ToList();

            var symbolPrizesTotalSum = symbolPrizes.Sum(x => x.TotalJackPotWin ?? 0);

            symbolPrizes.Sort((x, y) =>
            {
                int xc = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xl = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                int yc = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yl = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xc > yc) return 1;
                if (xc < yc) return -1;

                if (xc == yc)
                {
                    if (xl > yl) return 1;
                    if (xl < yl) return -1;
                    return 0;
                }

                return 0;
            });
            // The starting total excludes all prizes, and each landing adds one back. For example,
            // a TotalWin of 300 with prizes of 100 and 50 starts the display at 150, then shows
            // 250, then 300.
            var totalWin = response.IsFreeSpins ? (response.FreeSpinsInfo.TotalWin ?? 0) - symbolPrizesTotalSum : response.TotalWin - symbolPrizesTotalSum;

            var jackpotSymbolGroups = response.SpecialSymbolGroups
                ?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Activated");

            // Adds a 700 pause before the total is shown when an "Activated" group is present.
            if (jackpotSymbolGroups.Any())
                actions.Add(new EmptyIntervalAction(700));

            actions.Add(new FuncIntervalAction(() =>
            {
                if (totalWin == 0)
                {
                    TotalWinController.ResetWinState();
                }
                else
                {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }
            }));

            var f = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)!.Footer;
            var animNode = f.FindById("glowAnimation");
            Node toTotalWinHolderNode = f.FindById("TotalWinHolder");
            foreach (var symbol in symbolPrizes)
            {
                // Every flight in this method goes to the footer, so the total-win interpolation
                // is used for all of them.
                InterpolationFunction = ToTotalWinInterpolation;

                var position = symbol.FirstPosition;
                var reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
                var line = (int)(position / _reelEngine.ReelConfig.ReelCount);
                var entities = _reelEngine.GetReelStopedEntities(reel, line, true);
                foreach (var entity in entities)
                {
                    var iconWin = symbol.TotalJackPotWin ?? 0;
                    // The flight's destination is the footer holder, not a collector. Its state
                    // name comes from the overridable hook.
                    var collectActionFromIconToHudWithOffset = CollectFromIconToMachineHolderWithStartOffset(position,
                        GetDestinationMovingScenePosition(toTotalWinHolderNode), GetIconCenterPossitionOffset(), iconWin,
                        true, false, "feature.scene", 100000, "icon_txt",
                        GetCollectFromIconToHudFeatureStateName(symbol), GetFeatureSceneValueString(iconWin),
                        false, true);

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.StartAnimation(entity, "collect_sound");

                    }));

                    actions.Add(collectActionFromIconToHudWithOffset.Item1);

                    actions.Add(collectActionFromIconToHudWithOffset.Item2);

                    // After landing, passes the new running total and this prize to the footer,
                    // then plays the glow.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        totalWin += iconWin;
                        double total = (double)totalWin;
                        TotalWinController.AddTotalWin(total, iconWin, 600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.StopAnimation(entity, "collect_sound");

                    }));
                }
            }
            // Runs last, at play time. If a "RespinsTotalWin" group exists, its value (0 when
            // null) replaces the TotalWin of the state machine's current response.
            actions.Add(new FuncIntervalAction(() =>
            {
                var respinsTotalWin = response.SpecialSymbolGroups
                    ?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "RespinsTotalWin")
                    .FirstOrDefault();

                if (respinsTotalWin != null)
                {
                    _gameStateMachine.CurrentResponse.TotalWin = respinsTotalWin.TotalJackPotWin ?? 0;
                }
            }));

            var sequence = new SequenceAction(actions);

            return sequence;
        }
    }
}
