/*
 * Pairs an unpack result with the refreshed album board in one response.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Album.Dto
{
    public class UnpackInfoWithStateDTO
    {
        [JsonProperty("albumHLBoardDTO")]
        public AlbumHLBoardDTO AlbumHLBoardDTO;
        [JsonProperty("unPackInfoDTO")]
        public UnPackInfoDTO UnPackInfoDTO;
    }
}
