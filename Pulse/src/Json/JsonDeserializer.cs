/*
 * Deserialize picks a conversion by the target type and recurses into ToArray, ToList,
 * ToDictionary and ToObject for each nested value, so one call converts a whole parsed tree.
 * Nullable targets are unwrapped first, and primitives, strings and enums are converted in place.
 * The per-type member list is built once by GetMembers and kept in a cache that every call shares
 * under a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Pulse.Json;

/// <summary>
/// Turns the objects JsonReader produces into typed values. Classes and structs are filled
/// through their [JsonMember] fields and properties; keys with no member are ignored and members
/// with no key keep their defaults, except required ones, which throw. Arrays and lists come from
/// JSON arrays (or from the values of a JSON object), dictionaries from JSON objects, enums from
/// their names or numbers.
/// </summary>
public static class JsonDeserializer
{
	/// <summary>
	/// Filled only inside GetMembers under a lock on itself, one entry per target class or struct.
	/// </summary>
	private static readonly Dictionary<Type, JsonMemberInfo[]> _members = new Dictionary<Type, JsonMemberInfo[]>();

	public static T Deserialize<T>(object json)
	{
		return (T)Deserialize(typeof(T), json);
	}

	public static object Deserialize(Type type, object json)
	{
		// A null value gives a non-nullable value type its default instance (int gives 0) and
		// gives any other type null.
		if (json == null)
			return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;

		// int? is read as int; the boxed int then casts back to int? in Deserialize<T>.
		var underlying = Nullable.GetUnderlyingType(type);
		if (underlying != null) type = underlying;

		if (type.IsEnum) return ToEnum(type, json);
		// Values that are not strings are converted with the invariant culture, so 3.5 becomes
		// "3.5".
		if (type == typeof(string)) return json as string ?? Convert.ToString(json, CultureInfo.InvariantCulture);
		// Convert.ChangeType throws when the value cannot convert; a double 2.0 read as int gives
		// 2.
		if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(json, type, CultureInfo.InvariantCulture);
		// object, object[], Dictionary<string, object> and the like are handed over as parsed.
		if (type.IsInstanceOfType(json)) return json;

		if (type.IsArray) return ToArray(type.GetElementType(), json);
		if (type.IsGenericType)
		{
			var definition = type.GetGenericTypeDefinition();
			var arguments = type.GetGenericArguments();
			// Only List<> and Dictionary<,> themselves are matched; any other generic type falls
			// through to ToObject.
			if (definition == typeof(List<>)) return ToList(type, arguments[0], json);
			if (definition == typeof(Dictionary<,>)) return ToDictionary(type, arguments[0], arguments[1], json);
		}

		// Every remaining type must come from a JSON object.
		var dict = json as Dictionary<string, object>;
		if (dict == null)
			throw new FormatException("JSON: cannot read " + type.Name + " from " + json.GetType().Name);
		return ToObject(type, dict);
	}

	private static object ToEnum(Type type, object json)
	{
		var name = json as string;
		// Names match without regard to case; a number such as 2.0 is first changed to the enum's
		// underlying type.
		if (name != null) return Enum.Parse(type, name, true);
		return Enum.ToObject(type, Convert.ChangeType(json, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
	}

	private static IList Items(object json)
	{
		var array = json as object[];
		if (array != null) return array;
		var dict = json as Dictionary<string, object>;
		// The values of an object are taken in the dictionary's enumeration order.
		if (dict != null) return new List<object>(dict.Values);
		throw new FormatException("JSON: expected an array, got " + json.GetType().Name);
	}

	private static Array ToArray(Type elementType, object json)
	{
		var items = Items(json);
		var result = Array.CreateInstance(elementType, items.Count);
		for (int i = 0; i < items.Count; i++)
			result.SetValue(Deserialize(elementType, items[i]), i);
		return result;
	}

	private static object ToList(Type listType, Type elementType, object json)
	{
		var items = Items(json);
		var result = (IList)Activator.CreateInstance(listType);
		for (int i = 0; i < items.Count; i++)
			result.Add(Deserialize(elementType, items[i]));
		return result;
	}

	private static object ToDictionary(Type dictType, Type keyType, Type valueType, object json)
	{
		var dict = json as Dictionary<string, object>;
		if (dict == null)
			throw new FormatException("JSON: expected an object, got " + json.GetType().Name);
		var result = (IDictionary)Activator.CreateInstance(dictType);
		foreach (var pair in dict)
			result[Deserialize(keyType, pair.Key)] = Deserialize(valueType, pair.Value);
		return result;
	}

	private static object ToObject(Type type, Dictionary<string, object> dict)
	{
		// Structs are filled while boxed and unboxed by the caller.
		object result = Activator.CreateInstance(type, true);
		// A required member that is missing throws, even after earlier members were set.
		foreach (var member in GetMembers(type))
		{
			object value;
			if (dict.TryGetValue(member.Name, out value))
			{
				// Members without a key keep whatever the parameterless constructor gave them.
				member.SetMember(result, Deserialize(member.Type, value));
			}
			else if (member.IsRequired)
			{
				throw new FormatException("JSON: " + type.Name + " needs the key \"" + member.Name + "\"");
			}
		}
		return result;
	}

	private static JsonMemberInfo[] GetMembers(Type type)
	{
		// The lock spans the whole build, so each type is reflected at most once.
		lock (_members)
		{
			JsonMemberInfo[] members;
			if (_members.TryGetValue(type, out members)) return members;

			var list = new List<JsonMemberInfo>();
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			// DeclaredOnly with the walk up the base chain reaches private base members and lists
			// each declared member once.
			for (var t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (var field in t.GetFields(flags))
				{
					var attribute = field.GetCustomAttribute<JsonMemberAttribute>();
					if (attribute == null) continue;
					var f = field;
					list.Add(new JsonMemberInfo { Type = f.FieldType, Name = attribute.Name, IsRequired = attribute.IsRequired, SetMember = (o, v) => f.SetValue(o, v) });
				}
				foreach (var property in t.GetProperties(flags))
				{
					var attribute = property.GetCustomAttribute<JsonMemberAttribute>();
					if (attribute == null) continue;
					var p = property;
					list.Add(new JsonMemberInfo { Type = p.PropertyType, Name = attribute.Name, IsRequired = attribute.IsRequired, SetMember = (o, v) => p.SetValue(o, v) });
				}
			}
			members = list.ToArray();
			_members[type] = members;
			return members;
		}
	}
}
