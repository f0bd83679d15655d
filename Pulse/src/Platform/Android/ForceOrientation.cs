/*
 * Whether to lock screen orientation to landscape, portrait, or neither.
 */
namespace Pulse.Platform.Android;

public enum ForceOrientation
{
	NoForce,
	ForceLandscape,
	ForcePortrait
}
