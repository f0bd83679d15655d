/*
 * Layer modes: always bottom, normal, always top, or modal.
 */
namespace Pulse.Scene;

public enum Mode
{
	AlwaysBottom,
	Normal,
	AlwaysTop,
	Modal
}
