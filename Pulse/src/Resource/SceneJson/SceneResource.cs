/*
 * Scene enums for child modes, timing curves, interpolation and set, add or multiply operations;
 * the first member of each is its default.
 */
namespace Pulse.Resource.SceneJson;

public enum ChildMode
{
	Exclusive,
	Parallel
}

public enum TimeFunctionType
{
	Linear,
	CubicBezier,
	QuadIn,
	QuadOut,
	ParametricQuadIn,
	ParametricQuadOut
}

public enum InterpolationMethod
{
	Linear,
	Cubic,
	Bezier
}

public enum Operation
{
	Set,
	Add,
	Mult
}
