/*
 * Adds the game's feature steps to the slot state machine and builds each step's input from the
 * current spin response. On entering Stop, the mystery symbols are transformed first. The flash
 * cash panel is then activated for the mystery count, and flash cash is collected for base spins
 * and for the spin that starts free spins. On entering EndShortWinLines, the activators are
 * collected and low symbols transformed. The panel is then activated for the activator count, and
 * flash cash is collected for the later free spins. Each getter searches
 * CurrentResponse.SpecialSymbolGroups by Type and SubType. It returns null or 0 when the group it
 * needs is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    public class Game195SlotController : ExtendedSlotGameComponentProvider
    {
        private Pulse.Scene.Node _gameNode;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private Game195MisteryComponent _misteryComponent;
        private Game195FlashCashComponent _flashCashComponent;
        private Game195ActivatorComponent _activatorComponent;

        public Game195SlotController(ServiceContainer container) : base(container)
        {
            // Every feature component is taken from the service container, so each must be
            // registered before this controller is created.
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _misteryComponent = container.GetService<Game195MisteryComponent>();
            _flashCashComponent = container.GetService<Game195FlashCashComponent>();
            _activatorComponent = container.GetService<Game195ActivatorComponent>();
            // The `as` cast leaves _reelsEngine null when the game engine is of a different type.
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            CreateSubscriptions();
        }

        private System.Random _rnd = new System.Random();

        private void CreateSubscriptions()
        {
            // Each step is wrapped in a LazyAction lambda, so the getter reads CurrentResponse
            // when the step runs rather than when it is subscribed. The three SequenceActions
            // chain in order: mystery transform, then panel activation, then collection.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => _misteryComponent.TransformMisterySymbol(GetMisteryInfo())));
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => _flashCashComponent.ActivatePanelAfterMystery(GetMysteryFcCount())));
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(() => _flashCashComponent.CollectFc(GetFcCollectionInfo())));

            // These four steps run in the order added: the activators are collected before the low
            // symbols are transformed, and both run before the panel activation and the free-spin
            // collection.
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(() => _activatorComponent.CollectActivators(GetActivatorCollectionInfo())));
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(() => _activatorComponent.TransformLowSymbols(GetTransformLowInfo())));
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(() => _flashCashComponent.ActivatePanelAfterMystery(GetActivatorFcCount())));
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(() => _flashCashComponent.CollectFc(GetFsFcCollectionInfo())));

            // The panel is turned off as soon as a new spin accelerates.
            _gameStateMachine.Accelerate.Entered += () => _flashCashComponent.DisablePanel();

            _gameStateMachine.Stop.Entered += () => _flashCashComponent.DisablePanelAnticipation();
        }

        /// <summary>
        /// Returns null unless a "ReplacedSymbols"/"mystery" group exists. Otherwise it passes that
        /// group's positions with symbol id 13 mapped to 15: positions [3,7] with SymbolId 13 give
        /// positions [3,7] and symbol 15, while SymbolId 4 stays 4. SymbolId.Value throws if the
        /// group has no symbol id.
        /// </summary>
        private Game195MisteryInfo GetMisteryInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReplacedSymbols" && g.SubType == "mystery"))
            {
                return null;
            }

            var mistery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReplacedSymbols" && g.SubType == "mystery");
            var positions = mistery.Positions.Select(g => g.Value).ToList();

            int symbolId = mistery.SymbolId.Value;

            return new Game195MisteryInfo(positions, symbolId == 13 ? 15 : symbolId);
        }

        /// <summary>
        /// Gives a nonzero count only when a mystery group has SymbolId 13. The count is the number
        /// of positions in the first mystery group, so positions [1,6,11] give 3.
        /// </summary>
        private int GetMysteryFcCount()
        {            
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReplacedSymbols" && g.SubType == "mystery" && g.SymbolId.GetValueOrDefault() == 13))
            {
                return 0;
            }

            var mistery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReplacedSymbols" && g.SubType == "mystery");
            var positions = mistery.Positions.Select(g => g.Value).ToList();
            return positions.Count;
        }
        
        /// <summary>
        /// Works like GetMysteryFcCount but for the "activator2" group; its result feeds the panel
        /// activation in EndShortWinLines.
        /// </summary>
        private int GetActivatorFcCount()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReplacedSymbols" && g.SubType == "activator2" && g.SymbolId.GetValueOrDefault() == 13))
            {
                return 0;
            }

            var mistery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReplacedSymbols" && g.SubType == "activator2");
            var positions = mistery.Positions.Select(g => g.Value).ToList();
            return positions.Count;
        }
        
        /// <summary>
        /// Returns null during free spins unless FreeSpinsInfo.Event is "started". Base spins and
        /// the spin that starts free spins collect here at Stop, and GetFsFcCollectionInfo covers
        /// every other free spin, so each "jp" group is collected by exactly one of the two.
        /// </summary>
        private Game195FcCollectionInfo GetFcCollectionInfo()
        {            
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activation" && g.SubType == "jp"))
            {
                return null;
            }
            
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                 && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return null;
            }

            var mistery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activation" && g.SubType == "jp");
            var positions = mistery.Positions.Select(g => g.Value).ToList();
            
            // The group's CollectCount is passed on as the jackpot index.
            int index = mistery.CollectCount.Value;
            double totalJpWin = mistery.TotalJackPotWin.Value;
            return new Game195FcCollectionInfo(positions, index, totalJpWin);
        }
        
        /// <summary>
        /// This is the reverse of GetFcCollectionInfo's free-spin check: it returns data only for
        /// free spins whose event is not "started", and it runs at EndShortWinLines instead of
        /// Stop.
        /// </summary>
        private Game195FcCollectionInfo GetFsFcCollectionInfo()
        {            
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activation" && g.SubType == "jp"))
            {
                return null;
            }
            
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins
                 || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return null;
            }

            var mistery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activation" && g.SubType == "jp");
            var positions = mistery.Positions.Select(g => g.Value).ToList();
            
            int index = mistery.CollectCount.Value;
            double totalJpWin = mistery.TotalJackPotWin.Value;
            return new Game195FcCollectionInfo(positions, index, totalJpWin);
        }
        
        /// <summary>
        /// The positions come from the "Activator2Collect" group, while the count comes from a
        /// separate "Activator2CollectCount" group.
        /// </summary>
        private Game195ActivatorCollectionInfo GetActivatorCollectionInfo()
        {            
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activator2Collect"))
            {
                return null;
            }
            

            var mistery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activator2Collect");
            var collectCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Activator2CollectCount");
            
            var positions = mistery.Positions.Select(g => g.Value).ToList();
            var collectPositions = mistery.Positions.Select(g => g.Value).ToList();
            
            int count = collectCount.CollectCount.Value;
            return new Game195ActivatorCollectionInfo(positions, collectPositions, count);
        }
        
        /// <summary>
        /// Returns null without a "ReplacedSymbols"/"activator2" group; like the mystery case, it
        /// maps symbol id 13 to 15 and passes other ids through unchanged.
        /// </summary>
        private Game195TransformLowInfo GetTransformLowInfo()
        {            
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReplacedSymbols" && g.SubType == "activator2"))
            {
                return null;
            }

            var mistery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReplacedSymbols" && g.SubType == "activator2");
            var positions = mistery.Positions.Select(g => g.Value).ToList();

            int symbolId = mistery.SymbolId.Value;
            return new Game195TransformLowInfo(positions, symbolId == 13 ? 15 : symbolId);
        }
    }

    /// <summary>
    /// Holds the mystery positions and the symbol id after the 13-to-15 mapping.
    /// </summary>
    public class Game195MisteryInfo
    {
        public List<int> Positions;
        public int SymbolId;

        public Game195MisteryInfo(List<int> positions, int symbolId)
        {
            Positions = positions;
            SymbolId = symbolId;
        }
    }
    
    /// <summary>
    /// Passed to CollectFc; JpIndex holds the "jp" group's CollectCount and TotalWin holds its
    /// TotalJackPotWin.
    /// </summary>
    public class Game195FcCollectionInfo
    {
        public List<int> Positions;
        public int JpIndex;
        public double TotalWin;

        public Game195FcCollectionInfo(List<int> positions, int jpIndex, double totalWin)
        {
            Positions = positions;
            JpIndex = jpIndex;
            TotalWin = totalWin;
        }
    }
    
    /// <summary>
    /// Passed to CollectActivators; CollectCount comes from the "Activator2CollectCount" group.
    /// </summary>
    public class Game195ActivatorCollectionInfo
    {
        public List<int> Positions;
        public List<int> ActivatorPositions;
        public int CollectCount;

        public Game195ActivatorCollectionInfo(List<int> positions, List<int> activatorPositions, int collectCount)
        {
            Positions = positions;
            ActivatorPositions = activatorPositions;
            CollectCount = collectCount;
        }
    }
    
    /// <summary>
    /// Holds the positions to transform and the symbol id after the 13-to-15 mapping.
    /// </summary>
    public class Game195TransformLowInfo
    {
        public List<int> Positions;
        public int SymbolId;

        public Game195TransformLowInfo(List<int> positions, int symbolId)
        {
            Positions = positions;
            SymbolId = symbolId;
        }
    }
}
