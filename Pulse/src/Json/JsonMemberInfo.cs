/*
 * Describes one JSON-bound member: its type, name, required flag and setter delegate.
 */
using System;

namespace Pulse.Json;

internal struct JsonMemberInfo
{
	public Type Type;
	public string Name;
	public bool IsRequired;
	public Action<object, object> SetMember;
}
