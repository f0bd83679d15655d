/*
 * Scroll bar visibility policy: automatic, content-based, always shown, or hidden.
 */
namespace Pulse.Scene;

public enum ScrollBarStyle
{
	Auto,
	DependsContent,
	AlwaysVisible,
	Hidden
}
