/*
 * Identifies a signal by its source object and its name.
 */
namespace Pulse.Scene.Builders;

public struct SignalEventInfo
{
	public object Source;

	public string SignalName;
}
