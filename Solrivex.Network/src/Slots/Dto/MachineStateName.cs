/*
 * Declares no members, so it binds no JSON keys.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class MachineStateName
	{
	}
}
