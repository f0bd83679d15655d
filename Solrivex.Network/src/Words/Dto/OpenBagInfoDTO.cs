/*
 * Carries the JSON keys newLetters, uselessLetters and updatedUser. Either list may be null rather
 * than empty when its key is missing.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class OpenBagInfoDTO
    {
        [JsonProperty("newLetters")]
        public List<LetterDTO>? NewLetters;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO? UpdatedUser;

        [JsonProperty("uselessLetters")]
        public List<LetterDTO>? UselessLetters;
    }
}
