/*
 * Specializes the content cache for device states: on a cache miss it asks the device to build the
 * TState for the given description, and the base class stores and reuses that state.
 */
using System;

namespace Pulse.Graphics
{
	abstract public class AbstractStatesManager<TState,TDescription> : AbstractContentManager<TState,TDescription>
		where TState:class,IDisposable
		where TDescription:IGraphicsResourceDescription
	{
		protected AbstractStatesManager(IThreadEnvironment environment,
		                                IGraphicsDevice device)
			:base(environment,device)
		{}

		#region implemented abstract members of AbstractContentManager

		protected override TState CreateResource(TDescription description)
		{
			return Device.CreateState<TState>(description);
		}

		#endregion
	}
}
