/*
 * Computes the megaways ways count shown in the "Mega_txt" text node and passed to the total win
 * controller, as the product of per-reel sizes read from MegawaySizeStorage, where the sizes at
 * indices 1 to 4 each count one more than stored. When Init is entered, the full product is set at
 * once. Entering Accelerate resets a reel counter, turns updates on and sets the per-reel count to
 * 1. Each ReelDirectionChanged event then extends the running product by one reel, and SlotStoped
 * sets the product over every configured reel. Entering BeginCollapseState turns updates off, and
 * free spins named "freeRespin" skip updates unless their event is "started".
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    internal class Game159MegawaysLinesSetter
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameComponents.MultiSceneReelsEngineV2 _reelEngine;
        protected ITotalWinController _totalWinController;

        /// <summary>
        /// The provider is resolved from the container on first access and cached in the field, so
        /// the lookup happens once.
        /// </summary>
        protected ITotalWinController TotalWinController =>
            _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Number of reels already folded into the running product by ReelStopped; it is reset to 0
        /// whenever Accelerate or BeginCollapseState is entered.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// Gates both reel handlers: it is true only between entering Accelerate and entering
        /// BeginCollapseState, so reel events during collapse steps do not recount the ways.
        /// </summary>
        bool _needUpdate;
        private readonly Node _gameNode;
        private BitmapTextNode _multiTxt;
        private MegawaySizeStorage _sizeStorage;

        public Game159MegawaysLinesSetter(ServiceContainer container)
        {
            _needUpdate = false;
            _container = container;
            // The engine must be a MultiSceneReelsEngineV2; the as-cast gives null for any other
            // type, and the event subscriptions below would then throw.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.MultiSceneReelsEngineV2;
            _reelEngine.ReelDirectionChanged += ReelStopped;
            _reelEngine.SlotStoped += SlotStopped;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Both Accelerate handlers run on entry. This one drops the shown per-reel count to 1
            // before the reels start reporting.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                (TotalWinController as Game159TotalWinController).SetWaysPerReelCount(1, "total_win");
            };
            _sizeStorage = container.GetService<MegawaySizeStorage>();
            _gameStateMachine.Accelerate.Entered += () =>
            {
                counter = 0;
                _needUpdate = true;
            };
            _gameStateMachine.BeginCollapseState.Entered += () =>
            {
                counter = 0;
                _needUpdate = false;
            };
            // Shows the full ways count at start. Example: LinesCount [3,4,5,6,7,2] gives
            // 3*5*6*7*8*2 = 10080, because indices 1 to 4 each count one extra.
            _gameStateMachine.Init.Entered += () =>
            {
                var megaNums = _sizeStorage.LinesCount;
                int total = 1;
                for (int i = 0; i < megaNums.Count; i++)
                {
                    var cur = megaNums[i];
                    if (i > 0 && i < 5)
                    {
                        cur = megaNums[i]+1;
                    }

                    total *= cur;
                }

                // _multiTxt is assigned only at the end of the constructor, so this handler
                // depends on Init being entered after construction finishes.
                _multiTxt.Text = total.ToString();
                TotalWinController.SetWaysCount(total);
            };
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _multiTxt = _gameNode.FindById<BitmapTextNode>("Mega_txt");
        }

        /// <summary>
        /// Multiplies the sizes of reels 0 through counter and then advances counter, so successive
        /// events show a growing product. Example: with LinesCount [3,4,5,6,...], the first event
        /// shows 3, the second 3*5 = 15 and the third 15*6 = 90.
        /// </summary>
        void ReelStopped(int reel)
        {
            if (!_needUpdate) return;
            var megaNums = _sizeStorage.LinesCount;
            if (_gameStateMachine.CurrentResponse.IsFreeSpins&&_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name=="freeRespin"&&_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event!="started")
                return;
           
            int total = 1;
            if (megaNums!=null)
            {
                for (int i = 0; i <= counter; i++)
                {
                    var cur = megaNums[i];
                    if (counter < megaNums.Count)
                    {
                        if (i > 0 && i < 5)
                        {
                            cur = megaNums[i]+1;
                        }

                        total *= cur;
                    }
                }

                counter++;
                (TotalWinController as Game159TotalWinController).SetWaysPerReelCount(total, "ways_count");
                _multiTxt.Text = total.ToString();
            }
        }

        /// <summary>
        /// Sets the final product across every reel in the engine config, however many
        /// ReelDirectionChanged events arrived. ReelCount must not exceed the number of LinesCount
        /// entries.
        /// </summary>
        void SlotStopped()
        {
            if (!_needUpdate) return;
            var megaNums = _sizeStorage.LinesCount;
            if (_gameStateMachine.CurrentResponse.IsFreeSpins&&_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name=="freeRespin"&&_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event!="started")
                return;
           
            int total = 1;
            if (megaNums!=null)
            {
                for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                {
                    var cur = megaNums[i];
                    if (i > 0 && i < 5)
                    {
                        cur = megaNums[i]+1;
                    }
                    total *= cur;
                }

                (TotalWinController as Game159TotalWinController).SetWaysPerReelCount(total, "ways_count");
                _multiTxt.Text = total.ToString();
            }
        }
    }
}
