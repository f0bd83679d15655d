/*
 * Lost is value 0, so a default ContextStatus reads as Lost.
 */
namespace Pulse.Platform;

public enum ContextStatus
{
	Lost,
	Normal
}
