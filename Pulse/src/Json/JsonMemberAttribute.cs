using System;

namespace Pulse.Json;

/// <summary>
/// Marks a field or property that JsonDeserializer fills from the JSON key Name. A required
/// member missing from the JSON object makes deserialization throw.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public sealed class JsonMemberAttribute : Attribute
{
	public readonly string Name;

	public bool IsRequired { get; set; }

	public JsonMemberAttribute(string name)
	{
		Name = name;
	}
}
