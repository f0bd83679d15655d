/*
 * Orientation flags; a sensor value combines both directions, for example 0x18 is 8 | 0x10.
 */
using System;

namespace Pulse.Platform;

[Flags]
public enum ScreenOrientation
{
	Unsupported = 0,
	PortraitUp = 1,
	PortraitDown = 2,
	PortraitSensor = 3,
	LandscapeRight = 8,
	LandscapeLeft = 0x10,
	LandscapeSensor = 0x18,
	All = 0x1B
}
