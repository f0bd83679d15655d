/*
 * Resets the jackpot progress toolbar ahead of the Accelerate state's enter action. The
 * constructor resolves the toolbar and other services, takes the game engine as a
 * MultiSceneReelsEngineV2, and installs this hook at once, so those services must be registered
 * before construction.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Toolbar;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168
{
    internal class Game168SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IGame168Api _slotApi;
        private readonly IGame168Toolbar _jackpotProgress;
        
        public Game168SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            _slotApi = container.GetService<IGame168Api>();
            _jackpotProgress = container.GetService<IGame168Toolbar>();
            
            // The game engine must be a MultiSceneReelsEngineV2, or this direct cast throws.
            _reelsEngine = (MultiSceneReelsEngineV2) Container.GetService<ISlotGameEngineProvider>().GameEngine;
            
            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            // issue: When new spin request is received during the game is fast spinning, several Jackpot progress icons may
            //  spawn in the row wrongly => reset progress on accelerate state
            GameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(ResetJackpot), GameStateMachine.Accelerate.EnterAction);
        }
        /// <summary>
        /// This is the factory given to the LazyAction placed before the previous enter action. It
        /// resets the progress as a side effect and returns a zero-length action, so the sequence
        /// moves straight on to the original enter action.
        /// </summary>
        private AbstractAction ResetJackpot()
        {
            _jackpotProgress.ResetProgress();
            return new EmptyIntervalAction(0);
        }
    }
}
