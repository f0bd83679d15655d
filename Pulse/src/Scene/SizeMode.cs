/*
 * Whether to keep the current size or to fit.
 */
namespace Pulse.Scene;

public enum SizeMode
{
	Keep,
	Fit
}
