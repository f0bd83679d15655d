/*
 * Keeps game 148's megaways count up to date while reels stop. The constructor subscribes
 * ReelStopped to the reel engine's stop event and resets a per-spin reel counter when Accelerate
 * is entered. If the engine has initial lines, it also shows their product on Init. On each reel
 * stop, the running product of the Sizes group positions goes to every megaways_count_txt text
 * node and to the total win controller.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    internal class MegawaysLinesSetter
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineMegaways _reelEngine;
        protected ITotalWinController _totalWinController;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Number of reel stops handled since the last Accelerate; it sets how many Sizes entries
        /// go into the running product.
        /// </summary>
        private int counter;
        private MegawaySizeStorage _sizeStorage;
        private List<BitmapTextNode> _megaways_count_txts;

        /// <summary>
        /// Resolved lazily from the registered provider; the casts below expect it to be a
        /// Game148TotalWinController.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get { return _totalWinController ??= _container.GetService<ITotalWinControllerProvider>().Controller; }
        }

        public MegawaysLinesSetter(ServiceContainer container)
        {
            counter = 0;
            _container = container;
            _megaways_count_txts =
                container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindAllById<BitmapTextNode>(
                    "megaways_count_txt");
            _reelEngine =
                container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as
                    MultiSceneReelsEngineMegaways;
            _sizeStorage = container.GetService<MegawaySizeStorage>();
            _reelEngine.ReelStoped += ReelStopped;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.Accelerate.Entered += () => counter = 0;
            if (_reelEngine.InitialLinesInReel != null)
            {
                // Example: initial lines [2, 3, 4] give 24, which is written to each count text
                // and passed to SetWaysPerReelCount.
                _gameStateMachine.Init.Entered += () =>
                {
                    var lines = _reelEngine.InitialLinesInReel.ToList();
                    var multiplier = 1;
                    foreach (var line in lines)
                    {
                        multiplier *= line;
                    }

                    if (_megaways_count_txts != null && _megaways_count_txts.Any())
                    {
                        foreach (var text in _megaways_count_txts)
                        {
                            text.Text = multiplier.ToString();
                        }
                    }
                    
                    (TotalWinController as Game148TotalWinController).SetWaysPerReelCount(multiplier);
                };
            }
        }

        private void ReelStopped(int reel)
        {
            var sizes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.FirstOrDefault(x => x.Type == "Sizes")?.Positions
                ?.ToList();
            
            // During a freeRespin round after it has started, nothing is updated and the counter
            // does not advance.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return;
            }

            // Multiplies the first counter+1 sizes while counter is below the size count. With
            // sizes [2, 3, 4], the first stop shows 2, the second 6 and the third 24. Without a
            // Sizes group, nothing changes and the counter stays put.
            int line=1;
            if (sizes != null)
            {
                for (int i = 0; i <= counter; i++)
                {
                    if(counter<sizes.Count)
                        line *= sizes[i].Value;
                }
                counter++;
                (TotalWinController as Game148TotalWinController).SetWaysPerReelCount(line);
                if (_megaways_count_txts != null && _megaways_count_txts.Any())
                {
                    foreach (var text in _megaways_count_txts)
                    {
                        text.Text = line.ToString();
                    }
                }
            }
        }
    }
}
