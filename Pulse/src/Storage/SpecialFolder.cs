/*
 * Special folder kinds: assets or fonts.
 */
namespace Pulse.Storage;

public enum SpecialFolder
{
	Asset,
	Fonts
}
