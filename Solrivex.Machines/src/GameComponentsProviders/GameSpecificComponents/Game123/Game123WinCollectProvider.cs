/*
 * Turns a spin response's special symbol groups into a timed sequence of reel icon animations,
 * value labels, flying coin scenes and total-win updates that plays when the game's state machine
 * enters its stop state. The constructor adds two hooks to the shared state machine.
 * PreprocessResponse rewrites view reel symbols before the existing acceleration-complete action
 * runs. StopEntered is handed over as a delegate after the existing stop action. StopEntered
 * splits the groups by subtype, sorts each list by position and joins the reveal, upgrade,
 * collect, multiply and trigger builders into one SequenceAction. Each builder resolves a group's
 * first position to stopped reel entities, which its closures act on later; the flying scenes are
 * borrowed from the pool held in _scenes and returned to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Extends the response-dependent provider and uses its _gameStateMachine and Container. All of
    /// its work is done by actions attached to that state machine, since the class exposes no
    /// public methods of its own.
    /// </summary>
    public class Game123WinCollectProvider : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Resolved once in the constructor. Its ReelConfig.ReelCount turns a flat position into
        /// the row and column pair passed to GetStopedEntities throughout.
        /// </summary>
        protected readonly ReelsEngine _reelEngine;
        /// <summary>
        /// Sound model used for every cue in this file. Each cue is called with Stop and then Play,
        /// following one pattern throughout.
        /// </summary>
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Stays null until the TotalWinController property is first read.
        /// </summary>
        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Parent of the flying scenes through SlotNode.Children[0]. That child's world position is
        /// also the origin subtracted from flight targets.
        /// </summary>
        private IGameResourcesProvider _gameResourceProvider;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        /// <summary>
        /// Game root used to find the moving HUD nodes and the icon holder by id.
        /// </summary>
        private Node _gameNode;
        /// <summary>
        /// SlotNode of the resources provider. The scale of its first child converts flight targets
        /// into that child's unscaled coordinates.
        /// </summary>
        private Node _root;
        /// <summary>
        /// Pool of flying feature scenes waiting for reuse. CreateFsScene takes from it and
        /// ReturnFsScene puts scenes back.
        /// </summary>
        private List<Node> _scenes;
        /// <summary>
        /// Node found by id slot_start_0. Its bounding rectangle supplies the icon width and height
        /// used to centre flight targets.
        /// </summary>
        private Node _icon_holder_0_0;

        /// <summary>
        /// Resolves the controller from ITotalWinControllerProvider on the first read and caches
        /// it, so the lookup happens only when a total win is first shown or added.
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
        /// Its controller builds the jackpot popup actions queued for collect counts 3 and 4.
        /// </summary>
        protected Game123SelectiveJackPotPopupProvider _jackPotPopupProvider;

        /// <summary>
        /// Resolves its collaborators from the container, wires this provider into the state
        /// machine and prepares the scene pool.
        /// </summary>
        public Game123WinCollectProvider(ServiceContainer container, int icon = 13, string animation = "out",
            double animationDurationDivision = 2) : base(container)
        {
            _container = container;
            Node node = Container.GetService<ISlotGame>().GameNode;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            // The as cast leaves _gameResourceProvider null if the registered provider is not a
            // GameResourcesProvider. Every flight and CreateFsScene depend on it.
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            // Hard cast: the engine provider must supply a ReelsEngine, or construction throws.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Keeps the existing stop action and runs it first. StopEntered is passed as a method
            // group to LazyAction and is not called here, where no response exists yet.
            _gameStateMachine.Stop.EnterAction = (new SequenceAction(_gameStateMachine.Stop.EnterAction,
                new LazyAction(StopEntered)));

            // Prepends PreprocessResponse to the acceleration-complete step, so the symbol rewrite
            // lands in ViewReels before that step's existing action. A null existing action is
            // replaced with an empty one, so the sequence always has two parts.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                (new SequenceAction(new LazyAction(() => new FuncIntervalAction(() => PreprocessResponse())),
                    _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction()));

            // The pool starts empty, and CreateFsScene loads a new scene whenever it is empty.
            _scenes = new List<Node>();
            _icon_holder_0_0 = _gameNode.FindById<Node>("slot_start_0");

            _jackPotPopupProvider = _container.GetService<Game123SelectiveJackPotPopupProvider>();
        }

        /// <summary>
        /// Hands out a flying feature scene. It reuses a pooled scene when one is available.
        /// Otherwise it loads feature.scene, draws it on top, removes its mask and attaches it
        /// under the slot node's first child. A loaded scene stays attached, so scenes accumulate
        /// only when more are borrowed at once than have been returned. Callers must hand each
        /// scene back through ReturnFsScene.
        /// </summary>
        private Node CreateFsScene()
        {
            Node fsScene;
            if (_scenes.Count == 0)
            {
                ISlotContentManagerProvider cmp = _container.GetService<ISlotContentManagerProvider>();
                fsScene = cmp.GetSlotContentManager().Load<Node>("feature.scene");
                // Int32.MaxValue places the scene after every sibling with a lower draw order, so
                // it draws over the reel icons under the same parent.
                fsScene.DrawOrder = Int32.MaxValue;
                fsScene.RemoveMask();
                _gameResourceProvider.SlotNode.Children[0].AddChild(fsScene);
            }
            else
            {
                // FirstOrDefault cannot yield null here because the pool is non-empty. Removing
                // the scene keeps two concurrent flights from receiving the same scene.
                fsScene = _scenes.FirstOrDefault();
                _scenes.Remove(fsScene);
                return fsScene;
            }

            return fsScene;
        }

        /// <summary>
        /// The scene is not detached from its parent, so the next CreateFsScene reuses it in place.
        /// </summary>
        private void ReturnFsScene(Node fsScene)
        {
            _scenes.Add(fsScene);
        }

        /// <summary>
        /// Replaces the symbol in ViewReels at every cell that has a SymbolPrice group, choosing
        /// the id from the first FeatureType group's subtype. Credit gives 14, freeGameBase and
        /// freeGame give 15, and bonus gives 16; any other subtype leaves the cell unchanged.
        /// Nothing changes when the response, its view reels or its groups are missing, or when no
        /// FeatureType group exists.
        /// </summary>
        private void PreprocessResponse()
        {
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.ViewReels != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FeatureType"))
            {
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                    {
                        long position = i +
                                        j * _reelEngine.ReelConfig.ReelCount;
                        // The feature and price groups are looked up again for every cell. The
                        // outer check guarantees that group is not null here.
                        SpecialSymbolGroup group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "FeatureType").FirstOrDefault();
                        IEnumerable<SpecialSymbolGroup> priceGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "SymbolPrice");
                        // A price group matches a cell only through its first position; later
                        // entries in Positions are ignored.
                        SpecialSymbolGroup win = priceGroups?.FirstOrDefault(g => g.Positions?.FirstOrDefault() == position);
                        switch (group.SubType)
                        {
                            case "credit":

                                if (win != null)
                                {
                                    // ViewReels is indexed by reel first, then by line, matching i
                                    // and j above.
                                    _gameStateMachine.CurrentResponse.ViewReels[i][j] = 14;
                                }

                                break;
                            case "freeGameBase":
                                if (win != null)
                                {
                                    _gameStateMachine.CurrentResponse.ViewReels[i][j] = 15;
                                }

                                break;
                            case "freeGame":
                                if (win != null)
                                {
                                    _gameStateMachine.CurrentResponse.ViewReels[i][j] = 15;
                                }

                                break;
                            case "bonus":
                                if (win != null)
                                {
                                    _gameStateMachine.CurrentResponse.ViewReels[i][j] = 16;
                                }

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the whole post-stop presentation for the current response. It returns an empty
        /// action when there are no groups, no FeatureType group, or no SymbolPrice group. The
        /// steps run in this order: show the base total, reveal the price symbols, reveal the
        /// feature symbols, upgrade coins for credit features, fly the coins, apply the x2 step or
        /// the final total, collect triggers for non-credit features, then pause.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            var response = _gameStateMachine.CurrentResponse;
            List<SpecialSymbolGroup> featureList =
                response.SpecialSymbolGroups?.Where(g => g.Type == "FeatureType").ToList();
            List<SpecialSymbolGroup> payGroups =
                response.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            // payGroups.Count() is reached only when payGroups is non-null, because a null list
            // makes the left side of || true and short-circuits it.
            if (!(response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count != 0 &&
                  featureList != null &&
                  featureList.Count() != 0 && payGroups != null) || payGroups.Count() == 0)
            {
                return new EmptyIntervalAction();
            }

            // The provider must be a SolrivexGameResourcesProvider to reach Footer. Its
            // glowAnimation node receives an anim event whenever a total win is raised with a
            // symbol share.
            var gameResources = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            var footer = gameResources.Footer;
            var animNode = footer.FindById("glowAnimation");
            var totalWinHolder = footer.FindById("TotalWinHolder");
            var all_list = new List<AbstractAction>();
            double totalWin;
            double symbolsWin = 0;
            // Every action list in this file starts with an EmptyIntervalAction, so each sequence
            // has at least one child.
            all_list.Add(new EmptyIntervalAction());
            // preUpgrade groups carry a subtype keyed by first position. The loop below copies
            // Bets or BigBets from them onto matching price groups.
            var jackPotCoinsGroup = response.SpecialSymbolGroups?.Where(x => x.Type == "preUpgrade").ToList();
            // Rewrites SubType on the response's own group objects, so the filters below and every
            // later builder see the rewritten value. BigBets or JackPot with a preUpgrade Bets at
            // the same position becomes Bets, and a JackPot with a preUpgrade BigBets becomes
            // BigBets. If both exist for one position, Bets wins, because the group is no longer
            // JackPot when the second check runs.
            foreach (var paygroup in payGroups)
            {
                if ((paygroup.SubType == "BigBets" || paygroup.SubType == "JackPot") &&
                    jackPotCoinsGroup.Where(x => x.Positions?.FirstOrDefault() == paygroup.Positions?.FirstOrDefault() && x.SubType == "Bets").Any())
                {
                    paygroup.SubType = "Bets";
                }

                if (paygroup.SubType == "JackPot" && jackPotCoinsGroup.Where(x => x.Positions?.FirstOrDefault() == paygroup.Positions?.FirstOrDefault() && x.SubType == "BigBets").Any())
                {
                    paygroup.SubType = "BigBets";
                }
            }
            // These filters must run after the rewrite. Each builds a new list over the same group
            // objects, so one group can sit in several lists assembled later.
            var filteredCoinsGroups = response.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && x.SubType == "Bets").ToList();
            var filteredBigCoinsGroups = response.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && x.SubType == "BigBets").ToList();
            var filteredUpgradeGroups = response.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && x.SubType == "upgrade").ToList();
            var filteredX2Groups = response.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && x.SubType == "x2").ToList();
            var filteredJackPotGroups = response.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && x.SubType == "JackPot").ToList();
            var filteredTriggerGroups = response.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && x.SubType == "trigger").ToList();
            // Orders by first position modulo reel count, then by first position divided by reel
            // count. With 5 reels, position 7 keys as (2, 1) and position 3 as (3, 0), so 7 sorts
            // first. Each group needs a first position, because a null one makes the int cast
            // throw. The same comparator is repeated for every sorted list below.
            filteredTriggerGroups.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xColumn = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yRow = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yColumn = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xRow > yRow)
                {
                    return 1;
                }
                else if (xRow < yRow)
                {
                    return -1;
                }
                else if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                    {
                        return 1;
                    }
                    else if (xColumn < yColumn)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });
            // Only the first FeatureType group decides the feature subtype that the branches below
            // test.
            SpecialSymbolGroup featureGroup = response.SpecialSymbolGroups?.Where(g => g.Type == "FeatureType").FirstOrDefault();
            // payGroups gets the same position ordering before RevealLowValues walks it.
            payGroups.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xColumn = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yRow = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yColumn = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xRow > yRow)
                {
                    return 1;
                }
                else if (xRow < yRow)
                {
                    return -1;
                }
                else if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                    {
                        return 1;
                    }
                    else if (xColumn < yColumn)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });

            var hudNode = _gameNode.FindById("hudMovingNode");
            var contestNode = _gameNode.FindById("contestMovingNode");

            // Sums the part of the win carried by price symbols. A last PositionsWin above 4
            // counts as a coin amount. A last value from 0 to 4 is resolved through the jackpotWin
            // group at the same first position, and that group's TotalJackPotWin is added instead.
            // For example, last values 250 and 3 add 250 plus that jackpotWin group's total.
            // Groups with no PositionsWin add nothing.
            symbolsWin = 0;
            var personalJackpotMapProvider = Container.GetService<PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider;
            foreach (var group in payGroups)
            {
                if (group.PositionsWin != null && group.PositionsWin.Count != 0 && group.PositionsWin.Last().GetValueOrDefault() > 4)
                {
                    symbolsWin+=group.PositionsWin.Last().GetValueOrDefault();
                }
                else
                {
                    if (group.PositionsWin != null && group.PositionsWin.Count != 0)
                    {
                        // A value from 0 to 4 requires a matching jackpotWin group. Without one,
                        // jackPotData is null and reading TotalJackPotWin throws.
                        var jackPotData = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "jackpotWin" && p.Positions?.FirstOrDefault() == group.Positions?.FirstOrDefault());
                        var jackPotWin = jackPotData.TotalJackPotWin.GetValueOrDefault();
                        symbolsWin += jackPotWin;
                    }
                }
            }


            // The win shown before any symbol is collected: TotalWin 1000 with symbolsWin 600
            // starts at 400. During free spins after the started event, it becomes the free spins
            // total minus this spin's win, for example 5000 − 1000 = 4000. FreeSpinsInfo must be
            // set whenever IsFreeSpins is true.
            totalWin = response.TotalWin - symbolsWin;
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - response.TotalWin;
            }
            // The closure reads totalWin when it runs, after both assignments above. A zero
            // TotalWin skips the display, and every later total step repeats that guard.
            all_list.Add(new FuncIntervalAction(() =>
            {
                if(response.TotalWin !=0){
                    TotalWinController.ShowTotalWin(totalWin);
                }
            }));

            // All price symbols are revealed in position order before any feature-specific step.
            all_list.Add(RevealLowValues(payGroups));
            filteredBigCoinsGroups.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xColumn = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yRow = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yColumn = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xRow > yRow)
                {
                    return 1;
                }
                else if (xRow < yRow)
                {
                    return -1;
                }
                else if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                    {
                        return 1;
                    }
                    else if (xColumn < yColumn)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });
            filteredJackPotGroups.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xColumn = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yRow = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yColumn = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (xRow > yRow)
                {
                    return 1;
                }
                else if (xRow < yRow)
                {
                    return -1;
                }
                else if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                    {
                        return 1;
                    }
                    else if (xColumn < yColumn)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });

            // Feature symbols of every subtype are revealed together in one position-ordered pass.
            // Of the six subtypes filtered above, only Bets is left out.
            var collectGroups = new List<SpecialSymbolGroup>();
            collectGroups.AddRange(filteredUpgradeGroups);
            collectGroups.AddRange(filteredX2Groups);
            collectGroups.AddRange(filteredTriggerGroups);
            collectGroups.AddRange(filteredJackPotGroups);
            collectGroups.AddRange(filteredBigCoinsGroups);

            collectGroups.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xColumn = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yRow = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yColumn = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xRow > yRow)
                {
                    return 1;
                }
                else if (xRow < yRow)
                {
                    return -1;
                }
                else if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                    {
                        return 1;
                    }
                    else if (xColumn < yColumn)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });
            all_list.Add(RevealFeatureValues(collectGroups, featureGroup, false));

            // The coins that fly to the total win holder are the Bets, BigBets and JackPot groups,
            // merged into filteredCoinsGroups and resorted by position.
            filteredCoinsGroups.AddRange(filteredBigCoinsGroups);
            filteredCoinsGroups.AddRange(filteredJackPotGroups);
            filteredCoinsGroups.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xColumn = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yRow = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yColumn = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (xRow > yRow)
                {
                    return 1;
                }
                else if (xRow < yRow)
                {
                    return -1;
                }
                else if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                    {
                        return 1;
                    }
                    else if (xColumn < yColumn)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });

            // Only a credit feature with upgrade symbols plays their collect animation and then
            // upgrades the values on every coin group, before the coins fly.
            if (featureGroup != null && filteredUpgradeGroups != null && filteredUpgradeGroups.Count() != 0 && featureGroup.SubType == "credit")
            {
                all_list.Add(CreateAnimIconAction(filteredUpgradeGroups, "collect_"));
                all_list.Add(UpgradeCoinsValues(filteredCoinsGroups));
            }

            filteredCoinsGroups.Sort((x, y) =>
            {
                int xRow = (int)(x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xColumn = (int)(x.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yRow = (int)(y.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yColumn = (int)(y.Positions?.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xRow > yRow)
                {
                    return 1;
                }
                else if (xRow < yRow)
                {
                    return -1;
                }
                else if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                    {
                        return 1;
                    }
                    else if (xColumn < yColumn)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });
            // One flight per coin group, combined by CreateCollectAnimationAction into a
            // ParallelAction instead of a sequence.
            all_list.Add(CreateCollectAnimationAction(filteredCoinsGroups));


            // For a credit feature with x2 symbols, the total rises in two steps around the
            // multiply flights: first by half the symbol win, then to the full win. With totalWin
            // 400 and symbolsWin 600, the display goes to 700 adding 300, then to 1000 adding 600.
            // When totalWin is 0, ShowTotalWin is called with 300 and then with 600.
            if (featureGroup != null && filteredX2Groups != null && filteredX2Groups.Count() != 0 && featureGroup.SubType == "credit")
            {
                all_list.Add(new FuncIntervalAction(() =>
                {
                    if(response.TotalWin !=0){
                    if (totalWin == 0)
                        TotalWinController.ShowTotalWin(totalWin + symbolsWin / 2);
                    else
                        TotalWinController.AddTotalWin(totalWin + symbolsWin / 2, symbolsWin / 2);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                }));
                var personalJack = Container.GetService<PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider;
                // A 500 ms pause separates the half-value update from the multiply flights.
                all_list.Add(new EmptyIntervalAction(500));
                all_list.Add(CreateMultiplyAnimationAction(filteredX2Groups));
                all_list.Add(new FuncIntervalAction(() =>
                {
                    if(response.TotalWin !=0){
                    if (totalWin == 0)
                        TotalWinController.ShowTotalWin(totalWin + symbolsWin);
                    else
                        TotalWinController.AddTotalWin(totalWin + symbolsWin, symbolsWin);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                }));
            }
            else
            {
                var gr = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier").ToList();
                // Without x2, the total goes straight to its final value: the free spins total
                // during a running round, otherwise this spin's TotalWin. The difference from
                // totalWin is passed as the second argument, so TotalWin 1000 with totalWin 400
                // calls AddTotalWin(1000, 600). The glow plays only when symbols carried part of
                // the win.
                all_list.Add(new FuncIntervalAction(() =>
                {
                    if(response.TotalWin !=0){
                    if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                    {
                        if (totalWin == 0)
                            TotalWinController.ShowTotalWin(response.FreeSpinsInfo.TotalWin.GetValueOrDefault());
                        else
                            TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.GetValueOrDefault(),
                                response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalWin);
                        if (symbolsWin != 0)
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                    else
                    {
                        if (totalWin == 0)
                            TotalWinController.ShowTotalWin(response.TotalWin);
                        else
                            TotalWinController.AddTotalWin(response.TotalWin, response.TotalWin - totalWin);
                        if (symbolsWin != 0)
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                    }
                }));
            }

            // A non-credit feature with trigger symbols finishes with collect animations for
            // upgrade, x2 and trigger symbols, in that order, each as its own sequence.
            if (featureGroup != null && featureGroup.SubType != "credit" && filteredTriggerGroups != null &&
                filteredTriggerGroups.Count() != 0)
            {
                all_list.Add(CreateAnimIconAction(filteredUpgradeGroups, "collect_"));
                all_list.Add(CreateAnimIconAction(filteredX2Groups, "collect_"));
                if (featureGroup != null && (featureGroup.SubType == "freeGameBase" ||
                                             featureGroup.SubType == "freeGame"))
                {
                    // A missing FreeSpinsInfo also counts as not started here. In that case
                    // triggers use collect_2, which CreateAnimIconAction maps to the _add
                    // animations.
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                        all_list.Add(CreateAnimIconAction(filteredTriggerGroups, "collect_2"));
                    else
                        all_list.Add(CreateAnimIconAction(filteredTriggerGroups, "collect_"));
                }
                else
                    all_list.Add(CreateAnimIconAction(filteredTriggerGroups, "collect_"));
            }

            // Closes the sequence with a 500 ms pause.
            all_list.Add(new EmptyIntervalAction(500));
            
            return new SequenceAction(all_list);
        }

        /// <summary>
        /// Builds one sequence per x2 group. Each plays the group's collect animation and flies a
        /// pooled feature scene from the symbol to the total win holder. It then restores the icon
        /// to default_x2 and returns the scene. Groups run one after another, and a null list
        /// yields only an empty action.
        /// </summary>
        private AbstractAction CreateMultiplyAnimationAction(List<SpecialSymbolGroup> betsGroups)
        {
            var response = _gameStateMachine.CurrentResponse;
            List<AbstractAction> list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction());
            if (betsGroups != null)
            {
                foreach (var group in betsGroups)
                {
                    List<AbstractAction> innerlist = new List<AbstractAction>();
                    // Positions must be non-null here, since it is read without ?.
                    // GetStopedEntities must return an entity, or stopEntity is null and the
                    // Position lookup throws.
                    int? position = group.Positions.FirstOrDefault();
                    double jackpotValue = group.TotalJackPotWin.GetValueOrDefault();

                    int row = (int)(position % _reelEngine.ReelConfig.ReelCount);
                    int column = (int)(position / _reelEngine.ReelConfig.ReelCount);
                    // The scene is borrowed while the action is built, so each group in the loop
                    // keeps its own scene until its last step returns it.
                    Node fsScene = CreateFsScene();
                    innerlist.Add(new FuncIntervalAction(() => { fsScene.StateMachine.SendEvent("anim"); }));
                    int moveDuration = 300;

                    Entity stopEntity = _reelEngine.GetStopedEntities(row, column)
                        .FirstOrDefault();
                    // The entity's Position component, shifted by the anim icons holder position,
                    // is where the flight starts.
                    var randomizationOffset = stopEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));

                    var gameResources = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                    var footer = gameResources.Footer;
                    var totalWinHolder = footer.FindById("TotalWinHolder");
                    // The target is the total win holder's world position relative to the slot
                    // node's first child, moved up-left by half an icon. Holder (800, 900), origin
                    // (100, 100) and a 200 by 180 icon give (600, 710), which becomes (1200, 1420)
                    // when divided by a 0.5 scale below.
                    var totalWinHolderPos = totalWinHolder.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition() -
                                            new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2,
                                                _icon_holder_0_0.BoundingRect.Height / 2);

                    InterpolateIntervalAction<Vector2D> moveAction = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = moveDuration,
                        StartValue = randomizationOffset + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                        EndValue = new Vector2D(totalWinHolderPos.X / _root.Children[0].TransformModel.Scale.X,
                            totalWinHolderPos.Y / _root.Children[0].TransformModel.Scale.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    // Each interpolated value is written straight to the scene's position, so the
                    // scene follows the line from start to end over moveDuration.
                    moveAction.ValueChange += pos => { fsScene.TransformModel.Position = pos; };
                    innerlist.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.StartAnimation(stopEntity, $"collect_{group.SubType}");
                        _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                    }));
                    innerlist.Add(new ParallelIntervalAction(moveAction));
                    // A 300 ms wait matching the move duration comes before cleanup.
                    innerlist.Add(new EmptyIntervalAction(moveDuration));
                    innerlist.Add(new FuncIntervalAction(() =>
                    {
                        // Cleanup stops the same collect_{SubType} animation that was started. It
                        // resets the scene's state and scale before pooling it, then switches the
                        // icon to default_x2.
                        _reelEngine.StopAnimation(stopEntity, $"collect_{group.SubType}");
                        fsScene.StateMachine.SendEvent("default");
                        var stopNode = stopEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        stopNode.StateMachine.SendEvent("default_x2");
                        _reelsSoundModel.GetSoundInstance("collect").Stop("");
                        fsScene.TransformModel.Scale = new Vector2D(1, 1);
                        ReturnFsScene(fsScene);
                    }));

                    list.Add(new SequenceAction(innerlist));
                }

                return new SequenceAction(list);
            }

            return new EmptyIntervalAction();
        }
        /// <summary>
        /// Builds one flight per coin group, like the multiply flights but without an icon
        /// animation, and joins them in a ParallelAction. During a flight, contestMovingNode is
        /// drawn one above hudMovingNode; afterwards it is set one below. The collect sound action
        /// sits beside each flight sequence in the parallel list, not inside it.
        /// </summary>
        private AbstractAction CreateCollectAnimationAction(List<SpecialSymbolGroup> betsGroups)
        {
            var response = _gameStateMachine.CurrentResponse;
            List<AbstractAction> list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction());
            if (betsGroups != null)
            {
                var bottomNode = _gameNode.FindById("hudMovingNode");
                var upperNode = _gameNode.FindById("contestMovingNode");

                foreach (var group in betsGroups)
                {
                    List<AbstractAction> innerlist = new List<AbstractAction>();
                    int? position = group.Positions.FirstOrDefault();
                    double jackpotValue = group.TotalJackPotWin.GetValueOrDefault();
                    int row = (int)(position % _reelEngine.ReelConfig.ReelCount);
                    int column = (int)(position / _reelEngine.ReelConfig.ReelCount);
                    Node fsScene = CreateFsScene();
                    innerlist.Add(new FuncIntervalAction(() =>
                    {
                        upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                        fsScene.StateMachine.SendEvent("anim");
                    }));
                    int moveDuration = 300;

                    Entity stopEntity = _reelEngine.GetStopedEntities(row, column)
                        .FirstOrDefault();
                    var randomizationOffset = stopEntity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));

                    var gameResources = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                    var footer = gameResources.Footer;
                    var totalWinHolder = footer.FindById("TotalWinHolder");
                    var animatedJackpotNode = Container.GetService<ISlotGame>().GameNode;
                    // Same target as the multiply flight, plus half the difference between the
                    // icon size and the anim icons holder position. A 200 by 180 icon with the
                    // holder at (40, 20) adds (80, 80).
                    var totalWinHolderPos = totalWinHolder.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition() -
                                            new Vector2D(_icon_holder_0_0.BoundingRect.Width / 2,
                                                _icon_holder_0_0.BoundingRect.Height / 2) + new Vector2D((_icon_holder_0_0.BoundingRect.Width - _gameResourceProvider.AnimIconsHolder.TransformModel.Position.X) / 2,
                                                (_icon_holder_0_0.BoundingRect.Height - _gameResourceProvider.AnimIconsHolder.TransformModel.Position.Y)/2);

                    InterpolateIntervalAction<Vector2D> moveAction = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = moveDuration,
                        StartValue = randomizationOffset + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                        EndValue = new Vector2D(totalWinHolderPos.X / _root.Children[0].TransformModel.Scale.X,
                            totalWinHolderPos.Y / _root.Children[0].TransformModel.Scale.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    moveAction.ValueChange += pos => { fsScene.TransformModel.Position = pos; };
                    innerlist.Add(new ParallelIntervalAction(moveAction));
                    innerlist.Add(new EmptyIntervalAction(moveDuration));
                    innerlist.Add(new FuncIntervalAction(() =>
                    {
                        // Every flight writes the same two draw orders, so overlapping flights
                        // leave the same final layering. The scene is reset and pooled afterwards.
                        upperNode.DrawOrder = bottomNode.DrawOrder-1 ;
                        fsScene.StateMachine.SendEvent("default");
                        fsScene.TransformModel.Scale = new Vector2D(1, 1);
                        ReturnFsScene(fsScene);
                    }));

                    list.Add(new SequenceAction(innerlist));
                    list.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                    }));
                }

                return new ParallelAction(list);
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Reveals every price symbol in turn. Bets symbols get a single-scene icon, coin text from
        /// their first PositionsWin and the show_Bets animation, ending in default_Bets. Every
        /// other subtype just shakes. Each symbol waits out its animation on the first entity, then
        /// 50 ms more.
        /// </summary>
        private AbstractAction RevealLowValues(List<SpecialSymbolGroup> payGroups)
        {
            IMultiSceneIconResourceProvider iconResourceProvider =
                _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            List<AbstractAction> list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction());
            foreach (SpecialSymbolGroup group in payGroups)
            {
                // Entities are fetched now, at build time, and the closures below act on this
                // captured list.
                int? position = group.Positions.FirstOrDefault();

                double wincoins = group.TotalJackPotWin.GetValueOrDefault();

                int row = (int)(position % _reelEngine.ReelConfig.ReelCount);
                int column = (int)(position / _reelEngine.ReelConfig.ReelCount);
                List<Entity> entities = _reelEngine.GetStopedEntities(row, column);
                if (group.SubType == "Bets")
                {
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (Entity entity in entities)
                        {
                            // Swaps in a dedicated icon node from the multi-scene provider, once
                            // per entity. The LoadSingleScene flag added here makes every later
                            // builder in this file skip the swap; UnloadSingleScene is set
                            // alongside it.
                            if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                            {
                                Node newNode = iconResourceProvider
                                    .GetIconNodes($"icon_{entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}")
                                    .FirstOrDefault();
                                entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newNode);
                                entity.AddComponent<bool>("LoadSingleScene", true);
                                entity.AddComponent<bool>("UnloadSingleScene", true);
                            }

                            Node iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            iconNode.StateMachine.SendEvent("default");
                            if (iconNode.FindById("textSwitch") != null)
                                iconNode.FindById("textSwitch").StateMachine.SendEvent("coins");
                            var txts = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                            if (txts != null && txts.Any())
                            {
                                foreach (var txt in txts)
                                {
                                    // Every icon_txt node gets the same formatted first
                                    // PositionsWin value.
                                    txt.Text = NumberFormatter.FormatLongCoins1K(group.PositionsWin
                                        .FirstOrDefault().GetValueOrDefault());

                                }
                            }

                            _reelEngine.StartAnimation(entity, "show_Bets");
                            _reelsSoundModel.GetSoundInstance("show_Bets")?.Stop("");
                            _reelsSoundModel.GetSoundInstance("show_Bets")?.Play("");
                        }
                    }));
                }
                else
                {
                    // A separate shake step is added for each entity found at the cell.
                    foreach (Entity entity in entities)
                    {
                        list.Add(new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(entity, "shake");
                            _reelsSoundModel.GetSoundInstance("shake")?.Stop("");
                            _reelsSoundModel.GetSoundInstance("shake")?.Play("");
                        }));
                    }
                }


                // The duration is read from the first entity only, using show_Bets instead of
                // shake for Bets symbols.
                int duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "shake");
                if (group.SubType == "Bets")
                {
                    duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "show_Bets");
                }

                list.Add(new EmptyIntervalAction(duration));
                if (group.SubType == "Bets")
                {
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (Entity entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, "show_Bets");
                            _reelsSoundModel.GetSoundInstance("show_Bets")?.Stop("");
                            Node node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            node.StateMachine.SendEvent($"default_Bets");
                        }
                    }));
                }
                else
                {
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (Entity entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, "shake");
                            _reelsSoundModel.GetSoundInstance("shake")?.Stop("");
                        }
                    }));
                }
                // A 50 ms gap separates consecutive symbols.
                list.Add(new EmptyIntervalAction(50));
            }

            return new SequenceAction(list);
        }
        
        /// <summary>
        /// Reveals the feature symbols one at a time. JackPot symbols show their tier, play
        /// show_BigBets and then collect_Bets. For collect counts 3 and 4 they also reset the
        /// personal jackpot counter and queue the popup. Other subtypes show a value and play
        /// show_{SubType}, or the _add variant for a trigger during a running free game, then
        /// settle in the matching default state. chanceGroups is the FeatureType group and may be
        /// null.
        /// </summary>
        private AbstractAction RevealFeatureValues(List<SpecialSymbolGroup> payGroups, SpecialSymbolGroup chanceGroups,
            bool isSecondTime)
        {
            IMultiSceneIconResourceProvider iconResourceProvider =
                _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            List<AbstractAction> list = new List<AbstractAction>();
            Game123SpinningPersonalJackpotCounterProvider jackpotProvider = Container.GetService<PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider;
            list.Add(new EmptyIntervalAction());
            
            foreach (SpecialSymbolGroup group in payGroups)
            {
                int? position = group.Positions.FirstOrDefault();
                double valueText = group.TotalJackPotWin.GetValueOrDefault();
                int row = (int)(position % _reelEngine.ReelConfig.ReelCount);
                int column = (int)(position / _reelEngine.ReelConfig.ReelCount);
                List<Entity> entities = _reelEngine.GetStopedEntities(row, column);
                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (Entity entity in entities)
                    {
                        if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                        {
                            Node newNode = iconResourceProvider
                                .GetIconNodes(
                                    $"icon_{entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}")
                                .FirstOrDefault();
                            entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newNode);
                            entity.AddComponent<bool>("LoadSingleScene", true);
                            entity.AddComponent<bool>("UnloadSingleScene", true);
                        }

                        if (group.SubType == "JackPot")
                        {
                            Node iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            Node textSwitch = iconNode.FindById("textSwitch");

                            if (textSwitch != null)
                            {
                                // CollectCount 0 to 4 selects mini, minor, major, mega or grand;
                                // any other count leaves the switch untouched.
                                switch (group.CollectCount)
                                {
                                    case 0:

                                        textSwitch.StateMachine.SendEvent("mini");

                                        break;
                                    case 1:

                                        textSwitch.StateMachine.SendEvent("minor");

                                        break;
                                    case 2:

                                        textSwitch.StateMachine.SendEvent("major");

                                        break;
                                    case 3:

                                        textSwitch.StateMachine.SendEvent("mega");

                                        break;
                                    case 4:

                                        textSwitch.StateMachine.SendEvent("grand");

                                        break;
                                }
                            }

                            _reelEngine.StartAnimation(entity, "show_BigBets");
                            _reelsSoundModel.GetSoundInstance("show_2")?.Stop("");
                            _reelsSoundModel.GetSoundInstance("show_2")?.Play("");
                        }
                        else
                        {
                            Node iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            if (iconNode.FindById("textSwitch") != null)
                                iconNode.FindById("textSwitch").StateMachine.SendEvent("coins");
                            var txts = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                            if (txts != null && txts.Any())
                            {
                                foreach (var txt in txts)
                                {
                                    // Free game features show the group's TotalJackPotWin.
                                    // Otherwise the first PositionsWin is shown, and nothing is
                                    // written when PositionsWin is null.
                                    if (chanceGroups?.SubType == "freeGameBase" ||
                                        chanceGroups?.SubType == "freeGame")
                                        txt.Text =
                                            NumberFormatter.FormatLongCoins1K(group.TotalJackPotWin.GetValueOrDefault());
                                    else if (group.PositionsWin != null)
                                        txt.Text = NumberFormatter.FormatLongCoins1K(group.PositionsWin
                                            .FirstOrDefault().GetValueOrDefault());
                                }
                            }

                            // This condition recurs in the duration and cleanup steps below. All
                            // three must agree, so that the animation stopped is the one that was
                            // started.
                            if ((chanceGroups?.SubType == "freeGameBase" || chanceGroups?.SubType == "freeGame") &&
                                group.SubType == "trigger" &&
                                _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                            {
                                _reelEngine.StartAnimation(entity, $"show_{group.SubType}_add");
                                _reelsSoundModel.GetSoundInstance("show_2")?.Stop("");
                                _reelsSoundModel.GetSoundInstance("show_2")?.Play("");
                            }
                            else
                            {
                                // Bets plays show_BigBets rather than show_Bets.
                                if (group.SubType == "Bets")
                                {
                                    _reelEngine.StartAnimation(entity, "show_BigBets");
                                }
                                else
                                    _reelEngine.StartAnimation(entity, $"show_{group.SubType}");

                                _reelsSoundModel.GetSoundInstance("show_2")?.Stop("");
                                _reelsSoundModel.GetSoundInstance("show_2")?.Play("");
                            }
                        }
                    }
                }));
                // The wait follows the animation choice: show_{SubType} by default, and the _add
                // length for a trigger in a running free game. A trigger when free spins have just
                // started waits for show plus rotate, so 900 ms and 600 ms give 1500 ms. JackPot
                // waits for show_BigBets.
                int duration =
                    _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                        $"show_{group.SubType}");
                    
                if ((chanceGroups?.SubType == "freeGameBase" || chanceGroups?.SubType == "freeGame") &&
                    group.SubType == "trigger" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                    duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            $"show_{group.SubType}_add");
                if ((chanceGroups?.SubType == "freeGameBase" || chanceGroups?.SubType == "freeGame") &&
                    group.SubType == "trigger" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "started")
                    duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            $"show_{group.SubType}") +
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "rotate");

                if (group.SubType == "JackPot")
                    duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            $"show_BigBets");
                list.Add(new EmptyIntervalAction(duration));

                if (group.SubType == "JackPot")
                {
                    // The collect length is read while building, so the wait is fixed before the
                    // animation plays.
                    int collectjack = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            "collect_Bets");
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (Entity entity in entities)
                        {

                            _reelEngine.StopAnimation(entity, "show_BigBets");
                            _reelsSoundModel.GetSoundInstance("show_2")?.Stop("");
                            Node node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            node.StateMachine.SendEvent($"default_Bets");
                            _reelEngine.StartAnimation(entity, "collect_Bets");
                            _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                            _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                        }
                        // Only counts 3 and 4 reset the matching jackpot counter; other counts
                        // leave it alone.
                        switch (group.CollectCount)
                        {
                            case 3:
                                jackpotProvider.ResetJackpotValue(3);
                                break;
                            case 4:
                                jackpotProvider.ResetJackpotValue(4);
                                break;
                            default: break;
                        }
                    }));

                    list.Add(new EmptyIntervalAction(collectjack));

                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (Entity entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, "collect_Bets");
                            _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                            Node node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            node.StateMachine.SendEvent($"default_Bets");
                        }
                    }));
                    // The popup follows the collect, for counts 3 and 4 only. It is built from the
                    // response that is current while this list is assembled.
                    if (group.CollectCount == 3 || group.CollectCount == 4)
                        list.Add(_jackPotPopupProvider.GetController().BuildOnStopPopupAction(_gameStateMachine.CurrentResponse));
                }
                else
                {
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (Entity entity in entities)
                        {
                            if ((chanceGroups?.SubType == "freeGameBase" || chanceGroups?.SubType == "freeGame") &&
                            group.SubType == "trigger" &&
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                            {
                                _reelEngine.StopAnimation(entity, $"show_{group.SubType}_add");
                                _reelsSoundModel.GetSoundInstance("show_2")?.Stop("");
                            }
                            else{
                                _reelEngine.StopAnimation(entity, $"show_{group.SubType}");
                                _reelsSoundModel.GetSoundInstance("show_2")?.Stop("");
                            }
                        
                            Node node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            if ((chanceGroups?.SubType == "freeGameBase" || chanceGroups?.SubType == "freeGame") && group.SubType == "trigger" &&
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
                                node.StateMachine.SendEvent($"default_{group.SubType}_add");
                            else
                            {
                                // BigBets settles in default_Bets; every other non-add case uses
                                // default_{SubType}.
                                if (group.SubType == "BigBets")
                                {
                                    node.StateMachine.SendEvent($"default_Bets");
                                }
                                else
                                    node.StateMachine.SendEvent($"default_{group.SubType}");
                            }
                        }
                    }));
                }
            }
            list.Add(new EmptyIntervalAction(50));
            return new SequenceAction(list);
        }

        /// <summary>
        /// Plays a collect animation on each group's icons in sequence. The name is animName plus
        /// the subtype, so collect_ with upgrade gives collect_upgrade, and the icon ends in
        /// default_{SubType}. The name collect_2 selects collect_{SubType}_add and
        /// default_{SubType}_add instead. The list must not be null; an empty list yields one empty
        /// action.
        /// </summary>
        private AbstractAction CreateAnimIconAction(List<SpecialSymbolGroup> payGroups, string animName)
        {
            IMultiSceneIconResourceProvider iconResourceProvider =
                _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            List<AbstractAction> list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction());
            foreach (SpecialSymbolGroup group in payGroups)
            {
                int? position = group.Positions.FirstOrDefault();
                double valueText = group.TotalJackPotWin.GetValueOrDefault();
                int row = (int)(position % _reelEngine.ReelConfig.ReelCount);
                int column = (int)(position / _reelEngine.ReelConfig.ReelCount);
                List<Entity> entities = _reelEngine.GetStopedEntities(row, column);
                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (Entity entity in entities)
                    {
                        if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                        {
                            Node newNode = iconResourceProvider
                                .GetIconNodes(
                                    $"icon_{entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}")
                                .FirstOrDefault();
                            entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newNode);
                            entity.AddComponent<bool>("LoadSingleScene", true);
                            entity.AddComponent<bool>("UnloadSingleScene", true);
                        }

                        if (animName == "collect_2")
                            _reelEngine.StartAnimation(entity, $"collect_{group.SubType}_add");
                        else
                            _reelEngine.StartAnimation(entity, animName + group.SubType);
                        _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                    }
                }));
                // The wait equals the chosen animation's length on the first entity, followed by
                // 50 ms.
                int duration =
                    _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                        animName + group.SubType);
                if (animName == "collect_2")
                    duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                        $"collect_{group.SubType}_add");
                list.Add(new EmptyIntervalAction(duration));

                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (Entity entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, animName + group.SubType);
                        Node node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        if (animName == "collect_2")
                            node.StateMachine.SendEvent($"default_{group.SubType}_add");
                        else
                            node.StateMachine.SendEvent($"default_{group.SubType}");
                        _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                    }
                }));
                list.Add(new EmptyIntervalAction(50));
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Upgrades each coin group's icon. It plays upgrade, swaps the shown value 300 ms in,
        /// waits out the rest of the animation and settles in default_Bets. PositionsWin must hold
        /// at least two entries, because index 1 is the upgraded value. Popups for collect counts 3
        /// and 4 are gathered in jackpotList and played after every group.
        /// </summary>
        private AbstractAction UpgradeCoinsValues(List<SpecialSymbolGroup> payGroups)
        {
            IMultiSceneIconResourceProvider iconResourceProvider =
                _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            List<AbstractAction> list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction());
            List<AbstractAction> jackpotList = new List<AbstractAction>();
            jackpotList.Add(new EmptyIntervalAction());
            
            foreach (SpecialSymbolGroup group in payGroups)
            {
                int? position = group.Positions.FirstOrDefault();
                double valueText = group.TotalJackPotWin.GetValueOrDefault();
                int row = (int)(position % _reelEngine.ReelConfig.ReelCount);
                int column = (int)(position / _reelEngine.ReelConfig.ReelCount);
                List<Entity> entities = _reelEngine.GetStopedEntities(row, column);
                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (Entity entity in entities)
                    {
                        _reelEngine.StartAnimation(entity, $"upgrade");
                        _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                    }
                }));
                // The label swap is timed 300 ms into the upgrade animation. The later wait is
                // duration minus 300, so a 1000 ms animation splits into 300 and 700.
                list.Add(new EmptyIntervalAction(300));
                int duration =
                    _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                        "upgrade");
                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (Entity entity in entities)
                    {
                        if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                        {
                            Node newNode = iconResourceProvider
                                .GetIconNodes(
                                    $"icon_{entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}")
                                .FirstOrDefault();
                            entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newNode);
                            entity.AddComponent<bool>("LoadSingleScene", true);
                            entity.AddComponent<bool>("UnloadSingleScene", true);
                        }

                        Node iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        if (iconNode.FindById("textSwitch") != null)
                            iconNode.FindById("textSwitch").StateMachine.SendEvent("coins");
                        var txts = iconNode.FindAllById<BitmapTextNode>("icon_txt");
                        if (txts != null && txts.Any())
                        {
                            foreach (var txt in txts)
                            {
                                // The label shows the upgraded value. Values 0 to 4 also set the
                                // tier, mini to grand, and any other value switches to coins. This
                                // is the same 0 to 4 range that StopEntered resolves through
                                // jackpotWin groups.
                                txt.Text = NumberFormatter.FormatLongCoins1K(group.PositionsWin[1]
                                    .GetValueOrDefault());
                                var textSwitch = iconNode.FindById("textSwitch");
                                if (textSwitch != null)
                                {
                                    switch (group.PositionsWin[1]
                                        .GetValueOrDefault())
                                    {
                                        case 0:

                                            textSwitch.StateMachine.SendEvent("mini");

                                            break;
                                        case 1:

                                            textSwitch.StateMachine.SendEvent("minor");

                                            break;
                                        case 2:

                                            textSwitch.StateMachine.SendEvent("major");

                                            break;
                                        case 3:

                                            textSwitch.StateMachine.SendEvent("mega");

                                            break;
                                        case 4:

                                            textSwitch.StateMachine.SendEvent("grand");

                                            break;
                                        default:
                                            textSwitch.StateMachine.SendEvent("coins");
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }));
                list.Add(new EmptyIntervalAction(duration - 300));
                Game123SpinningPersonalJackpotCounterProvider jackpotProvider = Container.GetService<PersonalJackpotCounterProvider>() as Game123SpinningPersonalJackpotCounterProvider;
                // Values 3 and 4 reset the matching personal jackpot counter, once for each entity
                // at the cell.
                if (group.PositionsWin[1].GetValueOrDefault() < 5)
                {
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (Entity entity in entities)
                        {
                            switch (group.PositionsWin[1].GetValueOrDefault())
                            {
                                case 3:
                                    jackpotProvider.ResetJackpotValue(3);
                                    break;
                                case 4:
                                    jackpotProvider.ResetJackpotValue(4);
                                    break;
                            }
                        }
                    }));
                }
                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (Entity entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, $"upgrade");
                        Node node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        node.StateMachine.SendEvent($"default_Bets");
                        _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                    }
                }));
                // Popup eligibility uses CollectCount, not the PositionsWin value that drives the
                // counter reset.
                if (group.CollectCount == 3 || group.CollectCount == 4)
                    jackpotList.Add(_jackPotPopupProvider.GetController().BuildOnStopPopupAction(_gameStateMachine.CurrentResponse));
                list.Add(new EmptyIntervalAction(50));
            }
            // Queued popups play in order only after every upgrade has finished.
            list.Add(new SequenceAction(jackpotList));
            return new SequenceAction(list);
        }
    }
}
