/*
 * Pairs a duplicate-prize reward with the refreshed album board, so one response carries both the
 * result and the new state.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Album.Dto
{
    public class DuplicatePrizeRewardWithStateDTO
    {
        [JsonProperty("albumHLBoardDTO")]
        public AlbumHLBoardDTO AlbumHLBoardDTO;
        [JsonProperty("duplicatePrizeRewardDTO")]
        public AlbumDuplicatePrizeRewardDTO DuplicatePrizeRewardDTO;
    }
}
