/*
 * Declares no fields, so Newtonsoft.Json skips any keys in the incoming object and serializes an
 * instance as an empty object.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class MachineFreeSpinStarter
	{
	}
}
