/*
 * Renderer enums for text direction, stretching, horizontal and vertical alignment, and text
 * formatting mode; value 0 of each is the default.
 */
namespace Pulse.Renderers;

public enum Direction
{
	LeftToRight,
	RightToLeft
}

public enum StretchMode
{
	None,
	Fill,
	Fit
}

public enum StretchDirection
{
	Both,
	DownOnly,
	UpOnly
}

public enum HAlignment
{
	None,
	Left,
	Center,
	Right
}

public enum VAlignment
{
	None,
	Top,
	Center,
	Bottom
}

public enum TextFormattingMode
{
	Default,
	AdjustToScale
}
