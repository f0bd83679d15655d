/*
 * Builds the timed action trees that play a Game165 slot feature on the stopped reels: symbols
 * expanding over a whole reel, icons turning into gold ones, and the scatter glow with reel
 * fading. Each public method returns an AbstractAction, and most reel changes happen in
 * FuncIntervalAction callbacks once the caller runs that action; ExpandSymbol already creates and
 * registers its hidden overlays while building. Expansion and gold steps follow one pattern:
 * create a temporary overlay entity from the icon resource provider, play its animation for the
 * length the icon animation helper reports, fix up the reel icons underneath, then return the
 * overlay's node and unregister it. Scatter start and stop read the current spin response from the
 * game state machine to decide on fading, delays and hiding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    public class Game165ExpantionFeatureComponent
    {
        readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Random _random = new Random();
        private readonly IReelSoundModel _reelsSoundModel;
        ServiceContainer _container;
        readonly Game150ConstantsConfig _slotFeatureConfig;
        readonly Lazy<FastSpinsController> _fastSpinsController;
        GameStateMachine<ISpinResponse> _gameStateMachine;
        IFeatureWinHolder _featureWinHolder;
        readonly MultiSceneReelsEngineV2 _reelEngine;
        readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        readonly IFadeReelsProvider _fadeReelsProvider;

        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
        public bool IsRecovery = true;

        /// <summary>
        /// Holds the scene nodes "winline_0" to "winline_9", looked up once in the constructor; a
        /// missing id leaves whatever FindById returns under that key.
        /// </summary>
        private Dictionary<int, Node> _winLineMap = new Dictionary<int, Node>();

        public Game165ExpantionFeatureComponent(ServiceContainer container)
        {
            _container = container;

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine; 
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            var gameNode = container.GetService<ISlotGame>().GameNode;

            for (var i = 0; i < 10; i++)
            {
                _winLineMap[i] = gameNode.FindById($"winline_{i}");
            }

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The cast uses "as", so a provider that is not multi-scene is stored as null instead
            // of throwing here.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

            // Lazy defers resolving FastSpinsController until Value is first read.
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);

            // A direct cast, so construction throws InvalidCastException when the engine is not a
            // MultiSceneReelsEngineV2.
            _reelEngine = (MultiSceneReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public AbstractAction ShowWinLines()
        {
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds one timed sequence per expansion and runs them in parallel, each starting later
        /// than the one before. A null or empty list gives a zero-length action, and nothing is
        /// created.
        /// </summary>
        public AbstractAction ExpandSymbol(List<Game165FreeSpinExpansionInfo> expansionInfos, int scatterPos)
        {
            var actions = new List<AbstractAction>();

            if (expansionInfos == null || !expansionInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var counter = 0;
            foreach (var expansionInfo in expansionInfos)
            {
                var sequence = new List<AbstractAction>();
                var reel = _reelEngine.GetReelByPosition(expansionInfo.Position);
                var scatterReel = _reelEngine.GetReelByPosition(scatterPos);
                var line = _reelEngine.GetLineByPosition(expansionInfo.Position);

                // The overlay is created on row 0 of the target reel with id (SymbolId + 8) * 100;
                // for SymbolId 3 that is 1100.
                var newEntity = _reelEngine.CreateEntity(reel, 0, (expansionInfo.SymbolId + 8) * 100, _iconResourceProvider,
                    "ExpandedIcon");
                
                var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                // X is the symbol width times the reel index plus the reel offset. The Y term is
                // multiplied by 0, which puts the overlay at the top of the reel whatever row the
                // expansion started from.
                newEntity.AddComponent("Position",
                    new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + offset.X,
                        _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * 0 + offset.Y));

                // Registered now but kept invisible, so it only appears once its animation starts
                // in the first callback.
                newEntity.AddComponent("Visible", false);

                newEntity.Register();
                
                // The scatter position plays plain "expand", while other positions play an
                // animation named after their row, such as "expand_2".
                string state = expansionInfo.Position == scatterPos ? "expand" : $"expand_{line}";
                // Staggers expansions 800 ms apart and adds 200 ms when the scatter's reel is left
                // of this one. Traced: first 0 ms; second 1000 ms if scatterReel < reel, else 800
                // ms; third 1800 or 1600 ms.
                var wait = counter == 0 ? 0 : scatterReel < reel ? 800 * counter + 200 : 800 * counter;
                counter++;
                sequence.Add(new EmptyIntervalAction(wait));

                sequence.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.StartAnimation(newEntity, state);

                    // Walks every row of the reel: the row the expansion starts from is reset to
                    // "default" and, unless it is the scatter, left showing, while every other
                    // icon is switched to "hide" under the overlay.
                    for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                    {
                        var reelIconEntities = _reelEngine.GetReelStopedEntities(reel, i, true);

                        foreach (var reelIconEntity in reelIconEntities)
                        {
                            // The overlay sits on this reel too, so without this skip it would
                            // hide itself.
                            if (reelIconEntity == newEntity)
                            {
                                continue;
                            }

                            if (i == line)
                            {
                                _reelEngine.StartAnimation(reelIconEntity, "default");
                                if (expansionInfo.Position != scatterPos)
                                {                                                    
                                    continue;
                                }
                            }

                            _reelEngine.SwitchIconToState(reelIconEntity, "hide");
                        }
                    }

                    newEntity.AddComponent("Visible", true);
                }, true));

                // Waits exactly as long as the chosen expansion animation lasts, so the clean-up
                // below runs when it ends.
                sequence.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, state)));

                sequence.Add(new FuncIntervalAction(() =>
                {
                    for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                    {
                        var reelIconEntities = _reelEngine.GetReelStopedEntities(reel, i, true);

                        foreach (var reelIconEntity in reelIconEntities)
                        {
                            if (reelIconEntity == newEntity)
                            {
                                continue;
                            }

                            // Only the top row is restarted in "default", since the overlay was
                            // drawn at the top.
                            if (i == 0)
                            {
                                _reelEngine.StartAnimation(reelIconEntity, "default");
                            }
                            
                            // Gives each row the overlay's base id plus its row, so with base 1100
                            // rows 0, 1 and 2 get 1100, 1101 and 1102.
                            reelIconEntity.AddComponent("DrawableIndex",
                                (expansionInfo.SymbolId + 8) * 100 + i);
                        }
                    }
                    _reelEngine.StopAnimation(newEntity, state);

                    // Its node goes back to the resource provider before unregistering, as
                    // TransformIconsIntoGold also does.
                    _iconResourceProvider.ReturnIcon(new List<Node>
                        {newEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))});
                    newEntity.Unregister();
                }, true));

                actions.Add(new SequenceAction(sequence));
            }

            // This callback is a sibling of the expansion sequences inside the ParallelAction, not
            // a step after them. When the response has an "ExpandingWild" win position, WinLines
            // is replaced by a single line built from it and the feature win holder's saved win is
            // reset.
            actions.Add(new FuncIntervalAction(() =>
            {
                if (_gameStateMachine.CurrentResponse.WinPositions != null && _gameStateMachine.CurrentResponse.WinPositions.Any(p => p.Type == "ExpandingWild"))
                {
                    var win = _gameStateMachine.CurrentResponse.WinPositions.FirstOrDefault(p => p.Type == "ExpandingWild");
                    _gameStateMachine.CurrentResponse.WinLines = new List<Line>();
                    var line = new Line();
                    line.SymbolId = win.SymbolId;
                    line.IconsIndexes = win.Positions;
                    _gameStateMachine.CurrentResponse.WinLines.Add(line);
                    _featureWinHolder.ResetSavedWin();
                }
            }, true));

            // Keeps the whole parallel action at least 1000 ms long, even when there is a single
            // expansion with no delay.
            actions.Add(new EmptyIntervalAction(1000));

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Runs in order: the scatter's "activate" animation, all gold transforms in parallel, then
        /// a 200 ms pause. Free spins and a null or empty list give a zero-length action.
        /// </summary>
        public AbstractAction TransformIconsIntoGold(List<Game165FreeSpinExpansionInfo> expansionInfos, int scatterPosition)
        {
            var actions = new List<AbstractAction>();

            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }
            if (expansionInfos == null || !expansionInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // The scatter icon is looked up now, while the action is being built, so later reel
            // changes do not affect which entity animates.
            var checkScatterEntity = _reelEngine.GetReelStopedEntities(scatterPosition, true).FirstOrDefault();

            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StartAnimation(checkScatterEntity, "activate");
            }, true));

            actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(checkScatterEntity, "activate")));

            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(checkScatterEntity, "activate");
            }, true));

            var sequences = new List<AbstractAction>();
            foreach (var expansionInfo in expansionInfos)
            {
                var sequence = new List<AbstractAction>();
                var reel = _reelEngine.GetReelByPosition(expansionInfo.Position);
                var line = _reelEngine.GetLineByPosition(expansionInfo.Position);

                var entity = _reelEngine.GetReelStopedEntities(expansionInfo.Position, true).FirstOrDefault();
                // Unlike ExpandSymbol, the overlay sits at the icon's own reel and row, uses
                // SymbolId itself as its id, and is registered only when its sequence starts.
                var newEntity = _reelEngine.CreateEntity(reel, line, expansionInfo.SymbolId, _iconResourceProvider,
                    "GoldIcon");

                var offset = _reelEngine.InternalConfig.ReelsOffset[reel];
                newEntity.AddComponent("Position",
                    new Vector2D(_reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + offset.X,
                        _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + offset.Y));

                newEntity.AddComponent("Visible", false);

                sequence.Add(new FuncIntervalAction(() =>
                {
                    newEntity.Register();

                    _reelEngine.StartAnimation(newEntity, "transform");
                    _reelEngine.StartAnimation(entity, "hide");

                    newEntity.AddComponent("Visible", true);
                }, true));

                sequence.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "transform")));

                sequence.Add(new FuncIntervalAction(() =>
                {
                    // The stopped icon takes SymbolId as its DrawableIndex before its "hide"
                    // animation stops and the overlay is removed.
                    entity.AddComponent("DrawableIndex", expansionInfo.SymbolId);

                    _reelEngine.StopAnimation(newEntity, "transform");

                    _reelEngine.StopAnimation(entity, "hide");

                    _iconResourceProvider.ReturnIcon(new List<Node>
                        {newEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))});
                    newEntity.Unregister();
                }, true));

                sequences.Add(new SequenceAction(sequence));
            }

            actions.Add(new ParallelAction(sequences));

            actions.Add(new EmptyIntervalAction(200));
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Starts the glow on the given positions and the scatter's "default" animation. It does
        /// nothing for pos -1 or during a free spin whose FreeSpinsInfo.Event is not "started".
        /// </summary>
        public AbstractAction StartScatterAnim(int pos, List<int> positions)
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return new EmptyIntervalAction(0);
            }

            if (pos == -1)
            {
                return new EmptyIntervalAction(0);
            }

            var scatterEntity = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();

            // Fading is needed when the response has a "NoGoldGroupChance" or "GoldGroup" special
            // group. This is read when the action is built, not when it runs.
            var needFade = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "NoGoldGroupChance") || _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "GoldGroup"));

            return new SequenceAction(new AbstractAction[]
            {
                new FuncIntervalAction(() =>
                {
                    foreach (var position in positions)
                    {
                        var entity = _reelEngine.GetReelStopedEntities(position, true).FirstOrDefault();
                        _reelEngine.StartAnimation(entity, "glow");
                    }

                    if (needFade)
                        _fadeReelsProvider.EnableFade(true);

                    _reelEngine.StartAnimation(scatterEntity, "default");
                }, true)
            });
        }

        /// <summary>
        /// Pairs with StartScatterAnim and uses the same early exits.
        /// </summary>
        public AbstractAction StopScatterAnim(int pos)
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return new EmptyIntervalAction(0);
            }
            if (pos == -1)
            {
                return new EmptyIntervalAction(0);
            }
            var scatterEntity = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();

            // Operator precedence makes this (no groups || (neither group type present)) ? 0 :
            // 1000, so the 1000 ms wait applies only when one of those two group types is present.
            var delay = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "NoGoldGroupChance") && !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "GoldGroup") ? 0 : 1000;
            // The scatter gets "hide_frame" unless a "GoldGroup" exists.
            var needHideAnim = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "GoldGroup");
            // Takes the positions of the first "NoGoldGroupChance" group, or null when there is
            // none; they are nullable, hence .Value below.
            var positionToHide = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "NoGoldGroupChance") ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NoGoldGroupChance").Positions : null;
            
            return new SequenceAction(new AbstractAction[]
            {new EmptyIntervalAction(delay),
                new FuncIntervalAction(() =>
                {
                    if (positionToHide != null)
                        foreach (var position in positionToHide)
                        {
                            var entity = _reelEngine.GetReelStopedEntities(position.Value, true).FirstOrDefault();
                            _reelEngine.StopAnimation(entity, "glow_hide");
                            _reelEngine.SwitchIconToState(entity, "glow_hide");
                        }

                    if (needHideAnim)
                        _reelEngine.StartAnimation(scatterEntity, "hide_frame");
                }, true),
                
                new EmptyIntervalAction(300),
                    new FuncIntervalAction(() =>
                    {
                        // Fade is turned off after 300 ms on every run, including runs where
                        // StartScatterAnim never enabled it.
                        _fadeReelsProvider.EnableFade(false);
                    }, true)
            });
        }
    }
}
