/*
 * Reports the current connection type and raises an event when it changes.
 */
using System;

namespace Solrivex.Common
{
	public interface IConnectionTypeProvider
	{
		event Action<ConnectionType> ConnectionTypeChange;
		ConnectionType ConnectionType { get; }
	}
}
