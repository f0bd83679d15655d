/*
 * Context that carries an array of parameters to a parameter rule.
 */
namespace Pulse.Scene.Builders;

public struct ParameterRuleContext
{
	public object[] Params;
}
