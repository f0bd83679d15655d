/*
 * When the slot has loaded, screenshots "LoadedScreen", waits one second, then presses play.
 * Container is taken lazily from the slot game set by Initialize.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.GameComponentsProviders;
using SlotTestEngine.Actions;
using System.Threading.Tasks;

namespace SlotTestEngine.SlotProcessors
{
    public class SlotLoadedProcessor : EmptySlotLoadedProcessor
    {
        private ServiceContainer _container;
        public readonly Game _game;
        /// <summary>
        /// Resolved on first read from SlotGame and cached, so Initialize must have run before.
        /// </summary>
        public ServiceContainer Container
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

        private readonly SlotClickActions _slotClick = new SlotClickActions();
        public SlotLoadedProcessor(ServiceContainer processorContainer) : base(processorContainer)
        {
        }

        /// <summary>
        /// Declared without override, so it hides the base method; a call through an
        /// EmptySlotLoadedProcessor reference runs the empty base version. The parameter _container
        /// shadows the field: the click uses the argument, while Container uses the cached field.
        /// </summary>
        public async void AnalyseEvent(ServiceContainer _container)
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var gameId = Container.GetService<SlotSession>().GameId;
            TakeScreenshot(gameId, "LoadedScreen");
            // Because of ConfigureAwait(false), the click may run off the game context after the
            // one-second wait.
            await Task.Delay(1000).ConfigureAwait(false);
            _slotClick.ClickButton(_container, "PlayBtn");
        }

        /// <summary>
        /// Marshals the capture onto Game's context. The returned task is not awaited, so the
        /// method does not wait for the capture to finish.
        /// </summary>
        protected void TakeScreenshot(string gameId, string name)
        {
            ContextMarshaller.Marshal(Game,
                () => { Manager.CaptureAsync(Game, gameId, name); });
        }
    }
}
