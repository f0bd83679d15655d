/*
 * Album card entry that inherits every JSON field from CardHLDTO and adds nothing of its own.
 */
namespace Solrivex.Network.Api.Album.Dto
{
    public class AlbumCardHLDTO : CardHLDTO
    {
        public AlbumCardHLDTO()
        {
        }
    }
}
