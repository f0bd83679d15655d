/*
 * Base for regular-spin test processors. Each event presses play and resumes the state machine
 * when the current response carries bonus info. It also supplies a cached Container, a
 * SlotApiService resolved on demand, a shared SlotClick helper, and the TakeScreenshot used by the
 * autoplay and paytable subclasses.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using MetroLog;
using SlotTestEngine.Actions;
using ReelEngine.GameStateMachine;

using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Pulse.Scene;
using SlotTestEngine.SlotProcessors;

namespace SlotTestEngine.SlotProcessors
{
    public class SlotRegularSpinsProcessor : EmptySlotRegularSpinsProcessor
    {
        public static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SlotRegularSpinsProcessor));
        /// <summary>
        /// Shared with subclasses, which use it for every button press and state read.
        /// </summary>
        protected readonly SlotClickActions SlotClick = new SlotClickActions();
        private ServiceContainer _container;

        /// <summary>
        /// Cached after the first read from SlotGame, so Initialize must have supplied SlotGame
        /// before any event arrives.
        /// </summary>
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
        /// <summary>
        /// The "as" cast gives null when the registered service does not implement
        /// IPredefinedSlotApiService. In that case the lookup repeats on every read and callers
        /// receive null.
        /// </summary>
        public IPredefinedSlotApiService SlotApiService
        {
            get
            {
                if (PredefinedSlotApiService == null)
                {
                    var slotsApiService = Container.GetService<ISlotsApiService>();
                    PredefinedSlotApiService = slotsApiService as IPredefinedSlotApiService;
                }

                return PredefinedSlotApiService;
            }
        }
        
        public SlotRegularSpinsProcessor(ServiceContainer processorContainer):base(processorContainer)
        {
        }

        public override void AnalyseEvent(ServiceContainer container)
        {
            var stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Play is pressed before the response is inspected, so the checks below read the state
            // machine's current response after the press.
            SlotClick.ClickButton(container, "PlayBtn");

            // Resume is called only when the response carries bonus info.
            if (stateMachine.CurrentResponse.BonusInfo != null)
            {
                stateMachine.Resume();
            }

            if (stateMachine.CurrentResponse.IsFreeSpins)
            {
                return;
            }
        }

        /// <summary>
        /// Marshals the capture onto Game's context without awaiting CaptureAsync, so the
        /// screenshot may finish after this returns.
        /// </summary>
        protected void TakeScreenshot(string gameId, string name)
        {
            ContextMarshaller.Marshal(Game,
                () => { Manager.CaptureAsync(Game, gameId, name); });
        }
    }
}
