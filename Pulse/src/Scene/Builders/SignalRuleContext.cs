/*
 * Signal name, source and parameters handed to a signal rule.
 */
namespace Pulse.Scene.Builders;

public struct SignalRuleContext
{
	public string SignalName;

	public object SignalSource;

	public object[] Params;
}
