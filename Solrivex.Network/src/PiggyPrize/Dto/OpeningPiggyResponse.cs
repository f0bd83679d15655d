/*
 * Describes the piggy currently being opened: its type string and three nullable long timing
 * fields, each left null when its JSON key is absent.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto
{
public class OpeningPiggyResponse

{
[JsonProperty("openAtMs")]            
public long? OpenAtMs;
            
[JsonProperty("startedAtMs")]            
public long? StartedAtMs;
            
[JsonProperty("timeToOpen")]            
public long? TimeToOpen;
            
[JsonProperty("type")]            
public string Type;
            
}
}
