/*
 * Declares no members, so Counter.From binds no data from its JSON object.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ReceivedFrom
	{
	}
}
