/*
 * Whether a component's lifecycle is automatic or manual; Auto is the default.
 */
namespace Pulse.Scene;

public enum ComponentLifeMode
{
	Auto,
	Manual
}
