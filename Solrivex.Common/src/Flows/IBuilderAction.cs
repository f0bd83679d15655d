/*
 * An action that exposes the flow actions it produced.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Flows
{
    public interface IBuilderAction
    {
        List<IFlowAction> ProducedActions { get; }
    }
}
