/*
 * Links the game state machine to the frame component. Each getter reads the special symbol groups
 * of the current spin response and turns them into lists of positions with a "silver" or "gold"
 * type, or with prize data, and the frame actions use these lists to create, move, collect or
 * remove frames. Every hook wraps the state's existing enter action, so the order shown decides
 * whether frame work runs before, after or alongside the base behaviour. The lambdas inside
 * LazyAction run only when invoked, so they read whichever response is current at that moment.
 * Getters return null when no matching group exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185
{
    internal class Game185SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// Used only by the prize sort, to map a flat position to its reel and line.
        /// </summary>
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IFeatureWinHolder _featureWinHolder;
        private Game185FrameComponent _frameComponent;
        private Random _rnd = new Random();

        public Game185SlotController(ServiceContainer container) : base(container) {
            _container = container;
            // The direct cast requires the engine to be a MultiSceneReelsEngineV2; any other
            // engine type throws at construction.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _featureWinHolder = container.GetService<IFeatureWinHolder>();

            _frameComponent = container.GetService<Game185FrameComponent>();

            // Each call wraps the current enter actions again, so this must run only once per
            // instance.
            InitSubscriptions();
        }

        private void InitSubscriptions() {
            // Frames move at the same time as the base accelerate behaviour. The outer sequence
            // holds that single parallel step.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                
                new ParallelAction(
                    _gameStateMachine.Accelerate.EnterAction,
                    new LazyAction(() => _frameComponent.MoveFrame(GetMovingFrameInfos()))
                )
                
            );  
            
            // New frames from this spin are created before the base EndShortWinLines action runs.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
                new LazyAction(() =>  _frameComponent.CreateNewFrame(GetNewFrameInfos())),
                _gameStateMachine.EndShortWinLines.EnterAction
            );
            
            // Gold frames from the NewSticky groups are placed before the base free-spins entry
            // runs.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(() =>  _frameComponent.CreateNewFrame(GetNewFsFrameInfos())),
                _gameStateMachine.FreeSpins.EnterAction
            );
            
            // The existing sticky frames and the scatter animation on the NewSticky positions
            // start together, before the base action. If GetNewFsFrameInfos returns null, the
            // null-conditional chain skips Select and ToList and passes null.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                new ParallelAction(
                    new LazyAction(() =>  _frameComponent.CreateNewFrame(GetOldFsFrameInfos())),
                    new LazyAction(() => _frameComponent.PlayScatterAnimation(GetNewFsFrameInfos()?.Select(g => g.Position).ToList()))
                ),
                _gameStateMachine.BeginFreeSpins.EnterAction
            );
            
            // Restores frames from any Net group when the game initialises.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(() =>  _frameComponent.CreateNewFrame(GetRecoveryFrameInfos())),
                _gameStateMachine.Init.EnterAction
            );
            
            // Prizes are collected before the base stop action runs.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() =>  _frameComponent.CollectPrizes(GetCollectedPrizesInfos())),
                _gameStateMachine.Stop.EnterAction
            );
            
            // Frames are cleared only after the end-of-free-spins popup action and an
            // EmptyIntervalAction(300) have completed.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new SequenceAction(
                    new EmptyIntervalAction(300),
                    new LazyAction(() => _frameComponent.RemoveAllFrames())
                )
            );

            // After the rebuy popup, frames are rebuilt from the Recovery groups.
            _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction,
                new LazyAction(() => _frameComponent.CreateNewFrame(GetRecoveredFrames()))
            );
        }
        
        /// <summary>
        /// Returns null when there is no Net/New group. It also returns null on the free-spins
        /// response whose event is "started", because GetNewFsFrameInfos covers that spin. The type
        /// is "silver" in the base game and "gold" in free spins.
        /// </summary>
        private List<Game185NewFrameInfo>  GetNewFrameInfos() {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null 
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && g.SubType == "New")
                || (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")) return null;
            
            string type = "silver";
            if (_gameStateMachine.CurrentResponse.IsFreeSpins) {
                type = "gold";
            }
            
            // Only the first Net/New group is used, unlike the free-spins getters, which merge
            // every matching group.
            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Net" && g.SubType == "New");
            var res = new List<Game185NewFrameInfo>();
            foreach (var position in group.Positions) {
                var info = new Game185NewFrameInfo(position.Value, type);
                res.Add(info);
            }
            
            return res;
        }

        /// <summary>
        /// Used only on the free-spins response with event "started". It merges the positions of
        /// all Net/NewSticky groups in sequence order, and all of them are "gold".
        /// </summary>
        private List<Game185NewFrameInfo>  GetNewFsFrameInfos()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null 
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && g.SubType == "NewSticky")
                || !_gameStateMachine.CurrentResponse.IsFreeSpins
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") return null;
            
            string type = "gold";
            
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Net" && g.SubType == "NewSticky");
            var res = new List<Game185NewFrameInfo>();
            foreach (var group in groups)
            {
                foreach (var position in group.Positions) {
                    var info = new Game185NewFrameInfo(position.Value, type);
                    res.Add(info);
                }    
            }
            
            return res;
        }
        
        /// <summary>
        /// Same as GetNewFsFrameInfos, but reads the Net/Sticky groups, which hold the frames
        /// already in place when free spins begin.
        /// </summary>
        private List<Game185NewFrameInfo>  GetOldFsFrameInfos()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null 
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && g.SubType == "Sticky")
                || !_gameStateMachine.CurrentResponse.IsFreeSpins
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") return null;
            
            string type = "gold";
            
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Net" && g.SubType == "Sticky");
            var res = new List<Game185NewFrameInfo>();
            foreach (var group in groups)
            {
                foreach (var position in group.Positions) {
                    var info = new Game185NewFrameInfo(position.Value, type);
                    res.Add(info);
                }    
            }
            
            return res;
        }

        /// <summary>
        /// Every Net/Recovery position is "silver", whether or not the response is in free spins.
        /// </summary>
        private List<Game185NewFrameInfo>  GetRecoveredFrames() {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null 
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && g.SubType == "Recovery")) return null;
            
            string type = "silver";
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Net" && g.SubType == "Recovery");
            
            var res = new List<Game185NewFrameInfo>();
            foreach (var group in groups)
            {
                foreach (var position in group.Positions) {
                    var info = new Game185NewFrameInfo(position.Value, type);
                    res.Add(info);
                }    
            }
            
            return res;
        }
        
        /// <summary>
        /// Rebuilds the full frame layout from any Net group. A Move group adds its
        /// PreviousPositions, and every other Net group adds its current Positions. For example,
        /// Move with PreviousPositions [2] plus New with Positions [4] gives [2, 4], both "gold" in
        /// free spins.
        /// </summary>
        private List<Game185NewFrameInfo>  GetRecoveryFrameInfos() {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null 
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net")) return null;
            
            string type = "silver";
            if (_gameStateMachine.CurrentResponse.IsFreeSpins) {
                type = "gold";
            }
            
            var moveGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Net" && g.SubType == "Move");
            
            var res = new List<Game185NewFrameInfo>();
            if (moveGroup != null)
            {
                foreach (var position in moveGroup.PreviousPositions) {
                    var info = new Game185NewFrameInfo(position.Value, type);
                    res.Add(info);
                }    
            }

            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "Net" && g.SubType != "Move");
            foreach (var group in groups)
            {
                // Skips null entries so that a null group in the list does not stop the rebuild.
                if (group == null) continue;
                foreach (var position in group.Positions) {
                    var info = new Game185NewFrameInfo(position.Value, type);
                    res.Add(info);
                }    
            }
            
            return res;
        }
        
        
        /// <summary>
        /// Pairs each Move position with the PreviousPositions entry at the same index. A frame is
        /// marked double when its previous position also appears in a Net/New group. Example:
        /// Positions [9, 12], PreviousPositions [3, 5] and New [5] give (9, 3, false) and (12, 5,
        /// true).
        /// </summary>
        private List<Game185MovingFrameInfo>  GetMovingFrameInfos() {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null 
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && g.SubType == "Move")) return null;
            var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Net" && g.SubType == "Move");
            var res = new List<Game185MovingFrameInfo>();
            foreach (var position in group.Positions)
            {
                bool isDoubleFrame = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                    g.Type == "Net" && g.SubType == "New" &&
                    g.Positions.Contains(group.PreviousPositions[group.Positions.IndexOf(position)]));
                var info = new Game185MovingFrameInfo(
                    position.Value, 
                    group.PreviousPositions[group.Positions.IndexOf(position)].Value,
                    isDoubleFrame);
                res.Add(info);
            }
            return res;
        }
        
        /// <summary>
        /// Builds one entry per SymbolPrice group with SymbolId 1. It takes the position from
        /// FirstPosition and the win from TotalJackPotWin.
        /// </summary>
        private List<Game185CollectionInfo> GetCollectedPrizesInfos() {
            
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null 
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice" && g.SymbolId == 1)) return null;
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice" && g.SymbolId == 1);
            var res = new List<Game185CollectionInfo>();
            foreach (var group in groups) {
                // A Credit subtype maps to "coins". Any other subtype maps to "jackpot_" plus
                // CollectCount, so a CollectCount of 3 gives "jackpot_3".
                string type = group.SubType == "Credit" ? "coins" : $"jackpot_{group.CollectCount.Value}";
                var info = new Game185CollectionInfo(group.FirstPosition, group.TotalJackPotWin.Value, type);
                res.Add(info);
            }

            res.Sort((x, y) =>
            {
                int px = x.Position;
                int xReel = _reelsEngine.GetReelByPosition(px);
                int xLine = _reelsEngine.GetLineByPosition(px);
                int py = y.Position;
                int yReel = _reelsEngine.GetReelByPosition(py);
                int yLine = _reelsEngine.GetLineByPosition(py);

                if (xReel > yReel)
                    return 1;
                if (xReel < yReel)
                    return -1;
                
                if (xReel == yReel)
                {
                    if (xLine > yLine)
                        return 1;
                    if (xLine < yLine)
                        return -1;
                    return 0;
                }

                return 0;
            });
            return res;
        }

    }
    
    /// <summary>
    /// Where a frame should appear and its "silver" or "gold" type, as produced by the getters
    /// above.
    /// </summary>
    public class Game185NewFrameInfo {
        public int Position;
        public string Type;

        public Game185NewFrameInfo(int position, string type) {
            this.Position = position;
            this.Type = type;
        }
    }
    
    /// <summary>
    /// A frame's move from PrevPosition to Position. IsDoubleFrame is true when a new frame also
    /// lands on the old position.
    /// </summary>
    public class Game185MovingFrameInfo {
        public int Position;
        public int PrevPosition;
        public bool IsDoubleFrame;

        public Game185MovingFrameInfo(int position, int prevPosition, bool isDoubleFrame) {
            this.Position = position;
            this.PrevPosition = prevPosition;
            this.IsDoubleFrame = isDoubleFrame;
        }
    }
    
    /// <summary>
    /// One collected prize: its first position, its win amount, and either "coins" or "jackpot_N".
    /// </summary>
    public class Game185CollectionInfo {
        public int Position;
        public double TotalWin;
        public string Type;
        
        public Game185CollectionInfo(int position, double totalWin, string type) {
            this.Position = position;
            this.TotalWin = totalWin;
            this.Type = type;
        }
    }
}
