/*
 * Flags for activity state; ActiveFocused, 3, is Active and Focused together.
 */
using System;

namespace Pulse.Platform.Android;

[Flags]
public enum ActivityState
{
	Active = 1,
	Focused = 2,
	ActiveFocused = 3
}
