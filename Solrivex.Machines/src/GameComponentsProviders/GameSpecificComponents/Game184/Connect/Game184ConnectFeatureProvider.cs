/*
 * Feature provider that reads the connected-symbol groups from the game response and, through the
 * connect action provider, runs one connect animation per group, all in parallel.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Connect
{
    public class Game184ConnectFeatureProvider : ExtendedSlotGameComponentProvider
    {
        private readonly IConnectActionProvider _connectActionProvider;
        private ResponseDependentSpecialSymbolGroup ConnectedSymbols { get; }
        public ResponseDependentSpecialSymbolGroups BonusActivated { get; }

        public Game184ConnectFeatureProvider(ServiceContainer container) : base(container)
        {
            ConnectedSymbols = new ResponseDependentSpecialSymbolGroup(GameStateMachine, "ConnectedSymbols");
            BonusActivated = new ResponseDependentSpecialSymbolGroups(GameStateMachine, "ConnectedSymbolActivated", null);
            _connectActionProvider = container.GetService<IConnectActionProvider>();
        }

        public AbstractAction Connect()
        {
            // Both response values must be present; if either is missing the connect step is a
            // zero-length no-op.
            if (!ConnectedSymbols.HasValue || !BonusActivated.HasValue)
            {
                return new EmptyIntervalAction(0);
            }
            var connectActions = new List<AbstractAction>();
            // Each entry in Positions2d is one group of positions, handed whole to the action
            // provider, which roots the group at its first position on reel 0.
            foreach (var positions in ConnectedSymbols.Value.Positions2d)
            {
                connectActions.Add(_connectActionProvider.Connect(positions));
            }
            return new ParallelAction(connectActions);
        }

        protected override void Deinitialize()
        {
            // Both response-dependent groups were created in the constructor and are disposed here
            // once the base class has deinitialized.
            base.Deinitialize();
            ConnectedSymbols.Dispose();
            BonusActivated.Dispose();
        }
    }
}
