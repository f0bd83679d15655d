/*
 * Keeps the on-screen megaways "ways" count and the total-win controller's "ways_count" value in
 * step with the reel heights. When the Init state is entered, it multiplies the engine's initial
 * lines per reel and writes the product to every "megaways_count_txt" text node and to the
 * controller. After that, each ReelDirectionChanged event from the engine runs ReelStopped, which
 * rebuilds the product from the response's "Sizes" group. Only reels already reported by
 * IsReelDirectionChanged, plus the reel that raised the event, count towards it, so the number
 * builds up reel by reel.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Pulse;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
    internal class Game169MegawaysLinesSetter
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineMegaways _reelEngine;
        protected ITotalWinController _totalWinController;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private int counter;
        private MegawaySizeStorage _sizeStorage;

        /// <summary>
        /// Every text node with the id "megaways_count_txt" in the game node tree; each one is
        /// given the same count.
        /// </summary>
        private List<BitmapTextNode> _megaways_count_txts;

        /// <summary>
        /// Resolved from ITotalWinControllerProvider on first use and then cached, so the provider
        /// is looked up only once.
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

        public Game169MegawaysLinesSetter(ServiceContainer container)
        {
            counter = 0;
            _container = container;
            _megaways_count_txts = container.GetService<reelengine.pcl.ISlotGame>().GameNode
                .FindAllById<BitmapTextNode>("megaways_count_txt");
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineMegaways;
            _sizeStorage = container.GetService<MegawaySizeStorage>();
            // The engine reports a reel index, and ReelStopped uses it to include that reel even
            // before IsReelDirectionChanged reports it.
            _reelEngine.ReelDirectionChanged += ReelStopped;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.Accelerate.Entered += () => counter = 0;

            if (_reelEngine.InitialLinesInReel != null && _megaways_count_txts != null && _megaways_count_txts.Any())
            {
                _gameStateMachine.Init.Entered += () =>
                {
                    var reelLinesQuantity = _reelEngine.InitialLinesInReel.ToList();

                    int result = 1;
                    foreach (var i in reelLinesQuantity)
                    {
                        result *= i;
                    }


                    foreach (var betCountTxt in _megaways_count_txts)
                    {
                        betCountTxt.Text = result.ToString();
                    }

                    (TotalWinController as Game148TotalWinController).SetWaysPerReelCount(result, "ways_count");
                };
            }
        }

        private void ReelStopped(int reel)
        {
            // Null when the response has no special groups or no "Sizes" group, in which case
            // nothing is updated.
            var sizes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x=>x.Type == "Sizes")?.Positions.ToList();
            // During "freeRespin" free spins, every event except "started" returns here and leaves
            // the previous count on display.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name== "freeRespin" && 
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                return;
            int result = 1;
            if (sizes != null)
            {
                for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                {
                    // A size of null becomes 0 through GetValueOrDefault and zeroes the product.
                    // For example, with sizes [3,5,7,...], when reel 1 reports and reel 0 has
                    // already changed direction, the product is 3*5 = 15.
                    if (i < sizes.Count && (_reelEngine.IsReelDirectionChanged(i) || i == reel)) result *= sizes[i].GetValueOrDefault();
                }

                (TotalWinController as Game148TotalWinController).SetWaysPerReelCount(result, "ways_count");
                if (_megaways_count_txts != null && _megaways_count_txts.Any())
                {
                    foreach (var betCountTxt in _megaways_count_txts)
                    {
                        betCountTxt.Text = result.ToString();
                    }
                }
            }
        }
    }
}
