namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using Solrivex.Machines.Slots.Common;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using ReelEngine.NetAPI;

    /// <summary>
    /// Bar provider for progressive jackpot.
    /// Is used to switch bar state on free spins.
    /// </summary>
    public class Game97ProgressiveBarProvider : StateMachineListener
    {
        private Node _barNode;
        private readonly Node _root;

        /// <summary>
        /// Initializes a new instance of the <see cref="Game97ProgressiveBarProvider"/> class.
        /// </summary>
        /// <param name="container">The container with services.</param>
        public Game97ProgressiveBarProvider(ServiceContainer container)
            : base(container)
        {
            // The bar node is looked up lazily from this game node on first use.
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
        }

        public Node BarNode => _barNode ?? (_barNode = _root.FindById("bar"));

        /// <summary>
        /// The bar switches to its free-spins look once the begin popup closes, or when free spins
        /// are recovered. It returns to "default_bar" after the end popup.
        /// </summary>
        public override void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            BarNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            BarNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            BarNode.StateMachine.SendEvent(new ParamEvent<string>("default_bar"));
        }
    }
}
