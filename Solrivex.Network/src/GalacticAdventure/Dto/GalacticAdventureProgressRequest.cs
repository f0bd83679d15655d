/*
 * Request body that adds a typeOfChip string to whatever BaseRequest already serializes.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureProgressRequest : BaseRequest {
    [JsonProperty("typeOfChip")]
    public string TypeOfChip;
  }
}
