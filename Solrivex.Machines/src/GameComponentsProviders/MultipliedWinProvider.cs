/*
 * Shows a win multiplier on the slot node. On entry to the Stop state it looks in the current
 * response for a special group whose type equals the configured group name. If one exists, it
 * sends show to the multiplier animation node and writes the rounded multiplier into the text
 * node. On entry to the Accelerate state it sends hide to the same node. Both steps run in
 * parallel with whatever enter actions those states already had.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class MultipliedWinProvider : GameComponentProvider
    {
        protected string _groupName;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected SolrivexGameResourcesProvider _resourceProvider;
        protected BitmapTextNode _multiplyTextNode;
        protected Node _multiplyAnimNode;

        public MultipliedWinProvider(ServiceContainer container, string groupName = "MultipliedTotalWin",
            string textNodeName = "multiplier_txt", string animNodeName = "multiplier")
            : base(container)
        {
            _groupName = groupName;

            _resourceProvider = container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // ChangeMultilied is wrapped in a LazyAction, so the response is read on entry to
            // Stop. The show event and the text are set when the lazy action calls the method, and
            // the action it returns is empty.
            _gameStateMachine.Stop.EnterAction = new ParallelAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(() => ChangeMultilied(_gameStateMachine.CurrentResponse))
                );

            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(
                _gameStateMachine.Accelerate.EnterAction,
                new FuncIntervalAction(() =>
                {
                    _multiplyAnimNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }));

            // The nodes are looked up after the state actions are attached; the hide lambda reads
            // the field only when Accelerate runs.
            _multiplyTextNode = _resourceProvider.SlotNode.FindById<BitmapTextNode>(textNodeName);
            _multiplyAnimNode = _resourceProvider.SlotNode.FindById<Node>(animNodeName);
        }

        public AbstractAction ChangeMultilied(ISpinResponse currentResponse)
        {
            // The group type is the groupName passed in to the constructor.
            var special = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ?
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type.Equals(_groupName)) :
                null;

            if (special != null)
            {
                _multiplyAnimNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
                // A null multiplier shows as 1. Any other value is rounded to a whole number, and
                // Math.Round rounds halves to even by default, so 2.5 shows as 2 and 3.5 as 4.
                _multiplyTextNode.Text = Math.Round(special.TotalJackPotWin.GetValueOrDefault(1)).ToString();
            }
            return new EmptyIntervalAction();
        }
    }
}
