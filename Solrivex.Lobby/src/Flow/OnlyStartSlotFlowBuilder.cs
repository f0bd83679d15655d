/*
 * Builds a login flow that runs only two actions, both given the slot id passed to the
 * constructor. The base builder receives the data-integrity and command-line dependencies.
 */
using System.Collections.Generic;
using Solrivex.Common.Dev;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;

namespace Solrivex.Lobby.Flow
{
    public class OnlyStartSlotFlowBuilder : FlowBuilder
    {
        private readonly string _slotId;

        public OnlyStartSlotFlowBuilder(IDataIntegrity dataIntegrity, ICommandLineArgs commandLineArgs, string slotId)
            : base(dataIntegrity, commandLineArgs)
        {
            _slotId = slotId;
        }

        /// <summary>
        /// Before and After are set to empty lists rather than left unset, because FlowLauncher
        /// enumerates both when the flow runs. Each action gets null as its second argument and the
        /// slot id as its third.
        /// </summary>
        public override FlowDescription GetLoginFlow()
        {
            return new FlowDescription("Login", new List<FlowActionDescription>
            {
                new FlowActionDescription("TryRunSlotTest", null, this._slotId),
                new FlowActionDescription("StartMachine", null, this._slotId),
            })
            {
                Before = new List<FlowActionDescription>(),
                After = new List<FlowActionDescription>(),
            };
        }
    }
}
