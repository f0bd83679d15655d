using System.Collections.Generic;
using Solrivex.Common.Flows;

namespace Solrivex.Lobby.Flow
{
	/// <summary>
	/// This decides how a newly requested flow relates to flows that are already running.
	/// </summary>
	public enum FlowInteraction
	{
		RunParallel,	// run new flow is parallel (default)
		Defer,			// wait until all running flows are complete
		Insert,			// suspend all current flows and insert 
		Replace,		// cancel all current flows and start new one
		/// <summary>
		/// The new flow is not started at all.
		/// </summary>
		DontStart,
	}

	/// <summary>
	/// These rules compare a new flow either with one other flow or with the whole list of active
	/// flows.
	/// </summary>
	public interface IFlowInteractionRules
	{
		FlowInteraction GetInteraction(FlowDescription newFlow, FlowDescription oldFlow);
		FlowInteraction GetInteraction(FlowDescription flowDescription, List<FlowDescription> activeFlows);
	}
}
