/*
 * Rule capabilities: composite rules expose their child rules, and parameter rules report a
 * parameter count.
 */
using System.Collections.Generic;
using Pulse.Scene;
using Pulse.Scene.Builders;

namespace Pulse.Rules;

public interface ICompositeRule
{
	IReadOnlyList<AbstractRule> Rules { get; }
}

public interface IParameterRule
{
	int ParametersCount { get; }
}
