using Pulse;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Threading.Tasks;

namespace reelengine.pcl
{
    /// <summary>
    /// Main slot game contract; components are resolved through the service container.
    /// </summary>
    public interface ISlotGame : ISlotGameServiceContainer
    {
        /// <summary>
        /// Pulse game instance
        /// </summary>
        Game Game { get; }

        /// <summary>
        /// Basic node for the game
        /// </summary>
        Node GameNode { get; }

        /// <summary>
        /// Slot game params
        /// </summary>
        IGameParams GameParams { get; }

        /// <summary>
        /// App content manager
        /// </summary>
        IHierarchicContentManager SlotContentManager { get; }

        /// <summary>
        /// Task finished when slot initializated successful 
        /// </summary>
        Task<ISlotGame> SlotLoaded { get; }

        /// <summary>
        /// Sets up the game; SlotLoaded completes once loading succeeds.
        /// </summary>
        void Initialize();

        void Dispose();

        /// <summary>
        /// Returns the state machine driven by spin responses.
        /// </summary>
        GameStateMachine<ISpinResponse> GetGameStateMachine();

        /// <summary>
        /// The slot's own service container, which holds its components.
        /// </summary>
        ServiceContainer SlotServiceContainer { get; }
    }
}
