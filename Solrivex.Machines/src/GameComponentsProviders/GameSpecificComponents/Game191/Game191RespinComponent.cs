/*
 * Plays the respin part of game 191. Before a respin it rewrites the reel icon indices, and after
 * the respin it builds an animated action that collects each prize symbol into the total win
 * display. CollectRespinPrizes reads the current response from the game state machine and orders
 * the prize groups by column, then by row. It returns one sequence whose staggered parallel
 * branches each fly a symbol's scene to the HUD, play the collect sound and win animation, reset a
 * jackpot counter for jp_ subtypes and raise the win counter. Nothing plays until a caller runs
 * the returned action, and totalWin and curWin are shared by every branch built in the same call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187;
using Pulse.Scene;
using Pulse.Actions;
using ReelEngine.NetAPI;
using Pulse.Entities;
using ReelEngine.DefaultGame;
using ReelEngine.GameStateMachine;
using ReelEngine.Actions;
using Pulse;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    public class Game191RespinComponent : FlyActionHelper
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _root;

        private Node _jp_popups;
        private ButtonNode _closeBtn;

        private readonly ServiceContainer _container;
        private ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved from the container on first access and then cached, so the total win controller
        /// provider is only looked up once the collect sequence actually shows a win.
        /// </summary>
        private ITotalWinController TotalWinController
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

        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        private Game191Constants _customConfig;

        bool _closeClicked = false;

        /// <summary>
        /// Maps a prize group's SubType to the index passed to the personal jackpot counter reset.
        /// Any SubType other than these four, credits or highlight makes the lookup in
        /// CollectRespinPrizes throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> _jpIds = new Dictionary<string, int> { { "jp_mini", 0 }, { "jp_minor", 1 }, { "jp_major", 2 }, { "jp_grand", 3 } };

        public Game191RespinComponent(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            _customConfig = container.GetService<Game191Constants>();

            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

            Node gameNode = container.GetService<ISlotGame>().GameNode;
            _jp_popups = gameNode.FindById("jp_popups");
            _closeBtn = _jp_popups.FindById<ButtonNode>("closeBtn");

            _closeBtn.Clicked += () => {
                _closeClicked = true;
            };

            // Curves fly paths as a quadratic Bezier whose control point sits at the horizontal
            // midpoint and at half the start height; for example, a path from (100,400) to (300,0)
            // bends through (200,200).
            InterpolationFunction = (Vector2D start, Vector2D end, float value) => Vector2D.SquaredBezieInterpolation(start, new Vector2D((start.X + end.X) / 2, start.Y / 2), end, value);
        }

        /// <summary>
        /// Acts only in the freeRespin free spins mode and rewrites the DrawableIndex of every
        /// entity that has a LineIndex, in two passes per entity.
        /// </summary>
        public void ReplaceIconsOnStartRespin()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
                foreach (var entity in entities)
                {
                    if (entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")))
                    {
                        int line = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex"));

                        if (!(line >= 0 && line <= 2) || (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) <= 12 || entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) >= 18) &&
                            (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) <= 26 || entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) >= 32))
                        {
                            entity.AddComponent<int>("DrawableIndex", 19);
                        }

                    }

                    // Runs after the first pass, so it only sees entities that kept their index:
                    // 27..31 shift down by 14 into 13..17 (for example, 28 becomes 14), while
                    // 13..17 stay as they are.
                    if (entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("LineIndex")))
                    {
                        if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) > 26 && entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) < 32)
                        {
                            entity.AddComponent<int>("DrawableIndex", entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) - 14);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Returns a zero-length action unless the response finishes a freeRespin round or switches
        /// to the free group, and also carries at least one SymbolPrize group whose SubType is not
        /// highlight.
        /// </summary>
        public AbstractAction CollectRespinPrizes()
        {
            ISpinResponse swinResp = _gameStateMachine.CurrentResponse;

            if ((swinResp.FreeSpinsInfo != null && ((swinResp.FreeSpinsInfo.Name == "freeRespin" && swinResp.FreeSpinsInfo.Event == "finished") || (swinResp.FreeSpinsInfo.Name == "free" && swinResp.FreeSpinsInfo.Event == "groupSwitched")) && swinResp.SpecialSymbolGroups != null) &&
                swinResp.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize" && g.SubType != "highlight"))
            {
                List<AbstractAction> sequenceActions = new List<AbstractAction>();

                sequenceActions.Add(new EmptyIntervalAction(0));

                List<SpecialSymbolGroup> sGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize" && g.SubType != "highlight").ToList();
                // Orders groups by the column of their first position (position modulo ReelCount),
                // then by row (position divided by ReelCount). With 5 reels, position 7 is column
                // 2, row 1, and it sorts after position 1, which is column 1, row 0.
                sGroups.Sort((SpecialSymbolGroup x, SpecialSymbolGroup y) => {
                    int xFirstColID = (int)x.Positions.FirstOrDefault() % (int)_reelEngine.ReelConfig.ReelCount;
                    int xFirstRowID = (int)x.Positions.FirstOrDefault() / (int)_reelEngine.ReelConfig.ReelCount;

                    int yFirstColID = (int)y.Positions.FirstOrDefault() % (int)_reelEngine.ReelConfig.ReelCount;
                    int yFirstRowID = (int)y.Positions.FirstOrDefault() / (int)_reelEngine.ReelConfig.ReelCount;

                    if (xFirstColID > yFirstColID)
                    {
                        return 1;
                    }
                    else if (xFirstColID < yFirstColID)
                    {
                        return -1;
                    }
                    else if (xFirstColID == yFirstColID)
                    {
                        if (xFirstRowID > yFirstRowID)
                        {
                            return 1;
                        }
                        else if (xFirstRowID < yFirstRowID)
                        {
                            return -1;
                        }
                        else return 0;
                    }
                    else return 0;
                });
                
                // Sum of every prize in the selected groups; a null per-group sum counts as 0.
                double totalWin = sGroups.Sum((SpecialSymbolGroup x) => x.PositionsWin.Sum().GetValueOrDefault());

                // The counter starts from the win without these prizes, so it climbs back to the
                // full win as each group lands. The base is the free game total when a free group
                // exists, otherwise the spin total; for example, a total of 500 with 120 in prizes
                // starts the display at 380.
                totalWin = (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name == "free")) ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - totalWin : _gameStateMachine.CurrentResponse.TotalWin - totalWin;

                sequenceActions.Add(new FuncIntervalAction(() =>
                {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }, true));
                // Shared by every group's closures: curWin holds only the collected prizes, while
                // totalWin grows back towards the full win.
                double curWin = 0;

                List<AbstractAction> paralelActions = new List<AbstractAction>();
                int i = 0;
                foreach (SpecialSymbolGroup group in sGroups)
                {
                    List<AbstractAction> collectActions = new List<AbstractAction>();

                    // All branches start together in the ParallelAction below, so this delay
                    // (RespinCollectionDelay times the group's sorted index) staggers them; the
                    // third group waits twice the delay.
                    collectActions.Add(new EmptyIntervalAction(_customConfig.RespinCollectionDelay * i++));

                    int? position = group.Positions.FirstOrDefault();
                    double iconWin = group.PositionsWin.Sum().GetValueOrDefault();

                    // Same split as in the sort: the remainder goes into stopId and the quotient
                    // into reelId, and both are passed to GetStopedEntities in that order.
                    int stopId = (int)position % (int)_reelEngine.ReelConfig.ReelCount;
                    int reelId = (int)position / (int)_reelEngine.ReelConfig.ReelCount;
                    // The entities are looked up while the action is being built, not when it
                    // plays.
                    List<Entity> entities = _reelEngine.GetStopedEntities(stopId, reelId);

                    collectActions.Add(new FuncIntervalAction(() =>
                    {
                        // Stopping before playing restarts the collect sound each time a group
                        // begins, even if an earlier group's sound is still running.
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        _reelsSoundModel.GetSoundInstance("collect").Play();
                        foreach (var entity in entities)
                        {
                            _reelEngine.StartAnimation(entity, "win");
                        }
                    }, true));

                    string type = group.SubType;

                    // The pair returned by the base helper is split so that the ParticlesDelay
                    // pause runs between its two actions.
                    Tuple<AbstractAction, AbstractAction> pair = CollectSceneOnIconToHud((int)position, 0, true, false, "feature.scene", "icon_txt", "anim_collect");
                    collectActions.Add(pair.Item1);

                    collectActions.Add(new EmptyIntervalAction(_customConfig.ParticlesDelay));
                    collectActions.Add(pair.Item2);
                    collectActions.Add(new FuncIntervalAction(() =>
                    {
                        // Only jackpot subtypes reset a personal jackpot counter; credits prizes
                        // just add to the win.
                        if (type != "credits" && type != "highlight")
                        {
                            _jackpotCounterProvider.ResetJackpotValue(_jpIds[type]);
                        }

                        // The last group to finish brings totalWin back to the full win that was
                        // reduced at the start.
                        curWin += iconWin;
                        totalWin += iconWin;
                        TotalWinController.AddTotalWin(totalWin, curWin, 600);

                    }, true));

                    // Stops the collect sound and the win animation this group started.
                    collectActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                        foreach (var entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, "win");
                        }
                    }, true));

                    collectActions.Add(new EmptyIntervalAction(50));

                    paralelActions.Add(new SequenceAction(collectActions));

                }
                // The sequence continues only after every group's branch, including the most
                // delayed one, has completed.
                sequenceActions.Add(new ParallelAction(paralelActions));
                sequenceActions.Add(new EmptyIntervalAction(600));

                return new SequenceAction(sequenceActions);
            }

            return new EmptyIntervalAction(0);
        }

    }
}
