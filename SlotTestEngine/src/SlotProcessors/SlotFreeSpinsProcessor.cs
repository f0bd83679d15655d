/*
 * On a free-spins event, screenshots the game with the size of the current free spins group in the
 * image name, then logs that free spins started. Container is read lazily from the slot game, so
 * Initialize must have set SlotGame before the first event.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using MetroLog;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;

namespace SlotTestEngine.SlotProcessors
{
    public class SlotFreeSpinsProcessor : EmptySlotFreeSpinsProcessor
    {
        public static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SlotFreeSpinsProcessor));

        /// <summary>
        /// Caches the slot game's container on first read. Later reads return the same instance
        /// even if SlotGame changes.
        /// </summary>
        private ServiceContainer _container;
        public override ServiceContainer Container
        {
            get
            {
                if (_container == null)
                {
                    _container = SlotGame.SlotServiceContainer;
                }

                return _container;
            }
        }

        private bool _isFreeSpinsStarted;
        public override void AnalyseEvent(ServiceContainer container)
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var gameId = Container.GetService<SlotSession>().GameId;
            // FreeSpinsInfo and its current group must be non-null here. A group of 5 gives the
            // name "FreeSpins5_".
            var freeSpinsCount = stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.ToString();
            TakeScreenshot(gameId, $"FreeSpins{freeSpinsCount}_");

            _isFreeSpinsStarted = true;
            if (_isFreeSpinsStarted)
            {
                Log.Info("-------------ATTENTION ------- GOOD --------------------");
                Log.Info("FreeSpins is started");
                Log.Info("-------------ATTENTION ------- GOOD --------------------");
            }
            else
            {
                Log.Info("-------------ATTENTION ------- ERROR --------------------");
                Log.Info("FreeSpins isn't started");
                Log.Info("-------------ATTENTION ------- ERROR --------------------");
            }
        }

        /// <summary>
        /// Runs the capture through ContextMarshaller on Game. The task from CaptureAsync is not
        /// awaited, so this returns before the image is saved.
        /// </summary>
        protected void TakeScreenshot(string gameId, string name)
        {
            ContextMarshaller.Marshal(Game,
                () => { Manager.CaptureAsync(Game, gameId, name); });
        }
    }
}
