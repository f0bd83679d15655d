/*
 * Chooses which reel strips one module of a modular slot game uses during free spins, and redraws
 * that module's stopped icons once free spins end. The constructor copies the configured base and
 * free-spin reel sets into jagged arrays. The free-spin handlers inspect the state machine's
 * current response and pick either the free-spin spun reels or the free-spin no-win reels. When
 * the end-of-free-spins popup opens, every stopped entity of the module chosen by ModuleIndex is
 * redrawn from the base no-win reels. Game90Constants holds the marker strings, module ids,
 * indexes and holder ids shared by game 90.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game90Constants
    {
        public const string CollectionMarker = "Collection";
        public const string CollectSymbolMarker = "CollectSymbol";
        /// <summary>
        /// Compared against SpecialSymbolGroup.Type in the free-spin handlers below; paired with
        /// Module8Id it switches free spins to the no-win reels.
        /// </summary>
        public const string ModuleIsOpenMarker = "ModuleIsOpen";
        
        public const int Module6Index = 0;
        public const int Module7Index = 1;
        public const int Module8Index = 2;
        
        public const int Module6Id = 6;
        public const int Module7Id = 7;
        public const int Module8Id = 8;

        public const int Module6OpenCount = 0;
        public const int Module7OpenCount = 10;
        public const int Module8OpenCount = 15;

        public const string ProgressiveHolderId = "progressive_item_";
        /// <summary>
        /// Evaluates to "progressive_item_" followed by a digit, so the three holder ids line up
        /// with Module6Index to Module8Index.
        /// </summary>
        public const string Module6ProgressiveHolderId = ProgressiveHolderId + "0";
        public const string Module7ProgressiveHolderId = ProgressiveHolderId + "1";
        public const string Module8ProgressiveHolderId = ProgressiveHolderId + "2";
        public const string HolderPositionsId = "holder_positions_";
        public const string DestinationHolderId = "egg_holder";
        public const int ImmediatelyStopSlotActionDuration = 1500;
    }
    
    public class Game90ModuleGameConfigController : GameConfigController
    {
        private int[][] _noWinReels;
        private int[][] _initReels;

        private int[][] _fsReels;
        private int[][] _nofsReels;
        
        private BaseModularSlotGame _modularSlotGame;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public int ModuleIndex { get; }

        public Game90ModuleGameConfigController(ServiceContainer container, int moduleIndex) : base(container)
        {
            ModuleIndex = moduleIndex;
            // Each reel sequence is materialised with ToArray, so these arrays are built once here
            // rather than read from the config on every state change.
            _noWinReels = _gameConfig.StaticConfig.NoWinReels.Select(r => r.ToArray()).ToArray();
            _initReels = _gameConfig.StaticConfig.SpinedReels.Select(r => r.ToArray()).ToArray();

            _fsReels = _gameConfig.FreeSpinConfig.SpinedReels.Select(r => r.ToArray()).ToArray();
            _nofsReels = _gameConfig.FreeSpinConfig.noWinReels.Select(r => r.ToArray()).ToArray();
            
            // `as` yields null when the registered slot game is not a BaseModularSlotGame;
            // ResetLastSpinIcons indexes its Modules, so it needs a modular game.
            _modularSlotGame = container.GetService<ISlotGame>() as BaseModularSlotGame;
            
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// On this path only the base class receives the post-processor; ModuleIndex stays 0 and
        /// the reel arrays, game and state machine are left unset.
        /// </summary>
        public Game90ModuleGameConfigController(ServiceContainer container, Func<string, int[][]> responsePostProcessor)
            : base(container, responsePostProcessor, false)
        {
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            SetFreeReels();
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var spinResponse = (_gameStateMachine.CurrentResponse as ModularSpinResponse);

            // Reads the state machine's current response rather than the currentResponse argument,
            // and that response must be a ModularSpinResponse. The no-win free-spin reels are
            // chosen when there are three module reel states or when a ModuleIsOpen group names
            // module 8. For example, two module states and no such group fall through to the spun
            // free-spin reels.
            if (spinResponse.ModuleReelStates.Count == 3 || (spinResponse.SpecialSymbolGroups != null &&
                                       spinResponse.SpecialSymbolGroups.Any(x =>
                                           x.Type == Game90Constants.ModuleIsOpenMarker && x.SymbolId == Game90Constants.Module8Id)))
            {
                SetNoFreeReels();
            }
            else
            {
                SetFreeReels();
            }
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var spinResponse = (_gameStateMachine.CurrentResponse as ModularSpinResponse);
            // Same rule as recovery, so a resumed session and a live free spin pick the same reel
            // set for the same response.
            if (spinResponse.ModuleReelStates.Count == 3 || (spinResponse.SpecialSymbolGroups != null &&
                                       spinResponse.SpecialSymbolGroups.Any(x =>
                                           x.Type == Game90Constants.ModuleIsOpenMarker && x.SymbolId == Game90Constants.Module8Id)))
            {
                SetNoFreeReels();
            }
            else
            {
                SetFreeReels();
            }
        }

        private void SetInitialReels()
        {
            _iconEnumerator.SetInitialReels(_noWinReels);
        }

        private void SetFreeReels()
        {
            // Replaces the spun reels in the icon enumerator; SetNoFreeReels writes the same slot,
            // so whichever handler ran last decides the strips.
            _iconEnumerator.SetSpinedReels(_fsReels);
        }

        private void SetNoFreeReels()
        {
            _iconEnumerator.SetSpinedReels(_nofsReels);
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The base handling runs first, then the icons are overwritten so the reels left on
            // screen show base no-win symbols instead of the last free-spin result.
            base.OnEndFreeSpinsPopupEntered(currentResponse, previousResponse);
            ResetLastSpinIcons();
        }

        private void ResetLastSpinIcons()
        {
            var module = _modularSlotGame.Modules[ModuleIndex];
            // The engine comes from the selected module's component rather than from the
            // container, so only that module's reels change.
            var reelEngine = module.GetComponent<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            var drawableIndexComponentIndex = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            // Rows form the outer loop and reels the inner one; _noWinReels is indexed
            // [row][reel], so it needs at least MaxIconsPerGroup rows, each with at least
            // GroupsCount entries.
            for (var icon = 0; icon < module.ModuleParams.MaxIconsPerGroup; icon++)
            {
                for (var reel = 0; reel < module.ModuleParams.GroupsCount; reel++)
                {
                    // Positions whose stopped-entity lookup returns null are skipped; every entity
                    // at a position gets the same drawable index.
                    var entities = reelEngine.GetStopedEntities(reel, icon);
                    if (entities != null)
                    {
                        foreach (var entity in entities)
                        {
                            entity.Set(drawableIndexComponentIndex, _noWinReels[icon][reel]);
                        }
                    }


                }
            }
        }
    }
}
