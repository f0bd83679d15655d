/*
 * Identifies one piggy by its type string alone; used for bag entries and for the unresolved
 * piggy.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto
{
public class PiggyResponse

{
[JsonProperty("type")]            
public string Type;
            
}
}
