/*
 * Holds a list of RespinGroup rounds plus a nullable first win amount.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
public class RespinSpecGroup
{
    [JsonProperty("groups")]
    public List<RespinGroup> Groups;


    [JsonProperty("firstWin")]
    public double? FirstWin;

}
}
