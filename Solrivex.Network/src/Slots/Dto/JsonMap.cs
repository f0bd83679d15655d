/*
 * Declares no members, so an object bound to it keeps none of its JSON keys.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class JsonMap
	{
	}
}
