/*
 * Plays the collection of price symbols when a spin stops in certain free-spin states. The
 * constructor resolves services, appends StopEntered to the Stop state's enter action, and makes
 * entering Accelerate send "hide_rander" to frames 0 to 19. StopEntered picks the SymbolPrice
 * groups inside the link group, orders them by column then row, may swap two jackpot amounts, and
 * shows the win without the jackpots. Each group then plays its win animation while its amount is
 * added to the total and a jackpot counter is reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game107WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private IIconEnumerator _iconEnumerator;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved on first read rather than in the constructor, then cached in the field.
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

        private IGameResourcesProvider _gameResourceProvider;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        private Node _root;
        public Game107WinCollectProvider(ServiceContainer container)
            : base(container)
        {
            _container = container;
            Node node = Container.GetService<ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            // StopEntered is handed over as a delegate and runs after whatever enter action the
            // Stop state already had.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(StopEntered));
            _gameStateMachine.Accelerate.Entered += () => {
                // Expects nodes frame_0 through frame_19 under the slot node.
                for (int i = 0; i < 20; i++)
                {
                    _root.FindById($"frame_{i}").StateMachine.SendEvent(new ParamEvent<string>("hide_rander"));
                }
            };
            IconAnimationHelper = ReelEngine.IconAnimationHelper;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
        }

        protected virtual AbstractAction StopEntered()
        {
            var response = _gameStateMachine.CurrentResponse;
            // No special groups means nothing to collect, so a zero-length action lets the Stop
            // sequence carry on.
            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // Collection goes ahead only in free spins: under the name "free" only on the
            // "groupSwitched" event, under "freeRespin" only on "finished", and for any other
            // free-spin name on every event.
            if (!response.IsFreeSpins
                 || (response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event != "groupSwitched")
                 || (response.FreeSpinsInfo.Event != "finished" && response.FreeSpinsInfo.Name == "freeRespin"))
            {
                return new EmptyIntervalAction(0);
            }

            Node footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            Node animNode = footer.FindById("glowAnimation");
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            var linkGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "LinkGroup");

            // A SymbolPrice group counts only when its first position is among the first
            // LinkGroup's positions.
            var priceGroups = response.SpecialSymbolGroups.Where(x =>
                                       x.Type == "SymbolPrice" &&
                                       linkGroup.Positions.Contains(x.Positions.FirstOrDefault()))
                                  .ToList();

            // The remainder of position by reel count is the column (held in xIndex) and the
            // quotient the row (xReel); groups sort by column, then row. With 5 reels, position 7
            // is column 2, row 1, and sorts before position 3, which is column 3, row 0.
            priceGroups.Sort((x, y) =>
            {
                var xIndex = x.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount;
                var xReel = x.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount;
                var yIndex = y.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount;
                var yReel = y.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount;

                if (xIndex > yIndex)
                {
                    return 1;
                }
                else if (xIndex < yIndex)
                {
                    return -1;
                }
                else if (xIndex == yIndex)
                {
                    if (xReel > yReel)
                    {
                        return 1;
                    }
                    else if (xReel < yReel)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            });

            var jackpotGroups = priceGroups.Where(g => g.CollectCount.GetValueOrDefault() == 3).ToList();
            // With two or more groups collecting 3, the largest jackpot amount is moved onto the
            // first of them in sorted order, meaning the leftmost column and, within it, the
            // smallest position. The two groups swap amounts, so the sum is unchanged; if the
            // first already holds the largest, nothing changes.
            if (jackpotGroups.Count > 1)
            {
                var grGroup = jackpotGroups.FirstOrDefault(gr =>
                    gr.TotalJackPotWin == jackpotGroups.Max(g => g.TotalJackPotWin));

                var grMiniGroup = jackpotGroups.FirstOrDefault(gr =>
                                                               gr.Positions.FirstOrDefault() ==
                                                               jackpotGroups
                                                              .Where(
                                                                  g => g.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount == 
                                                                      jackpotGroups.Min(m => m.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount))
                                                              .Min(m => m.Positions.FirstOrDefault()));

                if (grMiniGroup.TotalJackPotWin != grGroup.TotalJackPotWin)
                {
                    var tmp = grGroup.TotalJackPotWin;
                    grGroup.TotalJackPotWin = grMiniGroup.TotalJackPotWin;
                    grMiniGroup.TotalJackPotWin = tmp;
                }
            }

            // Jackpot amounts are taken out of the starting total and added back one group at a
            // time below. Example: a total of 150 with jackpots of 20 and 30 shows 100, then 120,
            // then 150.
            var jackpotSum = priceGroups.Sum(x => x.TotalJackPotWin.GetValueOrDefault());

            double totalWin = response.TotalWin - jackpotSum;
            // When switching out of the "free" group, and when a "freeRespin" ends while a "free"
            // group exists, the free-spin total is the starting point instead of this spin's win.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" &&
                 response.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - jackpotSum;
            }

            if (response.IsFreeSpins
                 && response.FreeSpinsInfo.Name == "freeRespin"
                 && response.FreeSpinsInfo.Event == "finished"
                 && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - jackpotSum;
            }

            // The lambdas below share the captured totalWin, so each later addition builds on the
            // value shown here.
            actions.Add(new FuncIntervalAction(() => {
                TotalWinController.ShowTotalWin(totalWin, 600);
            }, doActionOnEnd: true));

            // Runs before the per-group collection, so a grand reset comes before the individual
            // counter resets.
            actions.Add(ResetGrandJPIfRequired());

            actions.Add(new EmptyIntervalAction(1000));

            foreach (var group in priceGroups)
            {
                // Same split as in the sort: the remainder is the column and the quotient the row.
                int column = (int)(group.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
                int row = (int)(group.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
                var iconWin = group.TotalJackPotWin.GetValueOrDefault();
                int count = group.CollectCount.GetValueOrDefault();


                // Entities are looked up while the action list is built, not when the animation
                // plays.
                var entities = ReelEngine.GetStopedEntities(column, row, true);
                actions.Add(new FuncIntervalAction(() => {
                    foreach (var e in entities)
                        ReelEngine.StartAnimation(e, "win");
                }, doActionOnEnd: true));
                // Half of the first entity's win animation: one half runs before the amount is
                // added, the other half before the animation stops.
                int duration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2;
                actions.Add(new EmptyIntervalAction(duration));

                actions.Add(new FuncIntervalAction(() => {
                    totalWin += iconWin;
                    var w = totalWin;
                    // w is the running total after this group; the counter animates the added
                    // amount over duration plus 300.
                    TotalWinController.AddTotalWin(w, iconWin, duration + 300);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    if (_jackpotCounterProvider != null)
                    {
                        // A group collecting 3 resets counter 2; a count of 0 or 1 resets counter
                        // 0.
                        _jackpotCounterProvider.ResetJackpotValue(Math.Max(group.CollectCount.GetValueOrDefault() - 1, 0));
                    }
                }, doActionOnEnd: true));
                actions.Add(new EmptyIntervalAction(duration));
                actions.Add(new FuncIntervalAction(() => {
                    foreach (var e in entities)
                        ReelEngine.StopAnimation(e, "win");
                }, doActionOnEnd: true));
            }

            return new SequenceAction(actions);
        }

        protected AbstractAction ResetGrandJPIfRequired()
        {
            // A null result or no group gives a zero-length action; only the first group for the
            // JackPotWin marker is checked, and only a count of exactly 4 resets counter 3.
            var group = GetSpecialSymbolsByMarker(CurrentResponse, "JackPotWin")?.FirstOrDefault();
            if (group == null || group.CollectCount.GetValueOrDefault() != 4)
            {
                return new EmptyIntervalAction(0);
            }

            return new FuncIntervalAction(() => {
                _jackpotCounterProvider.ResetJackpotValue(3);
            }, doActionOnEnd: true);
        }

        /// <summary>
        /// Sends the same event to the same frames as the Accelerate handler.
        /// </summary>
        private void HideFrameRenders()
        {
            for (int i = 0; i < 20; i++)
            {
                _root.FindById($"frame_{i}").StateMachine.SendEvent(new ParamEvent<string>("hide_rander"));
            }
        }

    }
}
