/*
 * Builds scene nodes for album content from DTOs or ids, covering logos, covers, single cards,
 * scratch cards and card sets, and exposes ContentDownloaded alongside them.
 */
using Solrivex.Network.Api.Album.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public interface IAlbumViewFactory
    {
        Node CreateLogo(AlbumHLDTO album);

        Node CreateCover(AlbumHLDTO album);

        /// <param name="cardIndex">Position of the card on the album</param>
        Node InitCardView(AlbumHLDTO album, int cardIndex, bool showBadge);
        /// <summary>
        /// This overload takes the card DTO directly instead of an album and a card position.
        /// </summary>
        Node InitCardView(CardHLDTO albumCard, bool showBadge);

        Node CreateScratchCard(CardHLDTO card);

        Node CreateCardsById(int albumId);
      
        Node CreateCardByParameters(int albumId, int position, int rank);

        bool ContentDownloaded { get; }
    }

}
