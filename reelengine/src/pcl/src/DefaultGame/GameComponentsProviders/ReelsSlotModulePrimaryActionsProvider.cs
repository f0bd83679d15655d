/*
 * Supplies the module's primary actions, replacing the immediate-stop action with one that waits
 * on the reel engine.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public class ReelsSlotModulePrimaryActionsProvider : SlotModulePrimaryActionsProvider
    {
        #region Properties

        private readonly ReelsEngine _reelEngine;

        #endregion Properties

        #region Constructors

        public ReelsSlotModulePrimaryActionsProvider(ServiceContainer c)
            : base(c)
        {
            // The engine from ISlotGameEngineProvider must be a ReelsEngine, or this cast throws
            // when the provider is built.
            _reelEngine = (ReelsEngine)c.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The lambda reads IsSlotStoped each time it is evaluated, so the action reflects the
        /// engine's state at check time rather than when the action was created.
        /// </summary>
        public override AbstractAction GetImmediatelyStopSlotAction()
        {
            return new ConditionAction(() => _reelEngine.IsSlotStoped);
        }

        #endregion Methods
    }
}
