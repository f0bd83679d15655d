/*
 * Sizing that is either fixed or driven by content.
 */
namespace Pulse.Scene;

public enum ResizeMode
{
	Fixed,
	Content
}
