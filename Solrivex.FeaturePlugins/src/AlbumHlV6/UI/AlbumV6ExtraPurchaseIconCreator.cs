/*
 * Turns an extra-purchase item of type album_hl_packs into a card node, and reports whether the
 * card content is downloaded. Both public methods rely on ParseReservedCard, which reads four
 * keyed string parameters into a ReservedCard. An item that lacks any of the four keys gets no
 * icon and does not count toward the download check. The card node comes from the injected view
 * factory, which also supplies the download flag.
 */
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6ExtraPurchaseIconCreator : IExtraPurchaseIconCreator
  {
    private readonly IAlbumViewFactory _albumViewFactory;
    private readonly IAlbumV6Manager _albumManager;

    public AlbumV6ExtraPurchaseIconCreator(IAlbumViewFactory albumViewFactory, IAlbumV6Manager albumManager)
    {
      _albumViewFactory = albumViewFactory;
      _albumManager = albumManager;
    }

    public Node CreateExtraPurchaseIcon(ExtraPurchaseItemDTO extraPurchaseItem)
    {
      // Items of any other type get no icon, and the method returns the default Node value.
      if (extraPurchaseItem.Type != "album_hl_packs")
        return default(Node);

      ReservedCard card = ParseReservedCard(extraPurchaseItem);
      if (card == null)
        return default(Node);

      return _albumViewFactory.CreateCardByParameters(card.AlbumId, card.Position, card.Rank);
    }

    public bool? IsDownloaded(List<PaymentOptionDTO> paymentOptions)
    {
      // Payment options with a null item list are skipped before flattening. The result has three
      // states: null when no option carries a parsable album pack item, otherwise the factory's
      // download flag.
      bool hasPackLogo = paymentOptions.Where(p => p.ExtraPurchaseItems != null)
        .SelectMany(p => p.ExtraPurchaseItems)
        .Where(p => p.Type == "album_hl_packs")
        .Any(p => ParseReservedCard(p) != null);

      if (!hasPackLogo)
        return default(bool?);

      return _albumViewFactory.ContentDownloaded;
    }

    private ReservedCard ParseReservedCard(ExtraPurchaseItemDTO extraPurchaseItem)
    {
      var albumIdEntity = extraPurchaseItem.Parameters?.FirstOrDefault(p => p.Key == "reservedAlbumId");
      var reservedCardIdEntity = extraPurchaseItem.Parameters?.FirstOrDefault(p => p.Key == "reservedCardId");
      var reservedCardRankEntity = extraPurchaseItem.Parameters?.FirstOrDefault(p => p.Key == "reservedCardRank");
      var reservedCardPositionEntity = extraPurchaseItem.Parameters?.FirstOrDefault(p => p.Key == "reservedCardPosition");

      // All four keys must be present. When Parameters is null, every lookup above is null, so
      // such items also fail here.
      if (albumIdEntity == null || reservedCardIdEntity == null || reservedCardRankEntity == null || reservedCardPositionEntity == null)
      {
        return null;
      }
      // Only presence is checked, not format: a value that fails to parse leaves its field at 0,
      // so a rank of "x" gives Rank 0.
      int.TryParse(albumIdEntity.Value, out int albumId);
      int.TryParse(reservedCardIdEntity.Value, out int rc);
      int.TryParse(reservedCardRankEntity.Value, out int rank);
      int.TryParse(reservedCardPositionEntity.Value, out int pos);

      return new ReservedCard
      {
        AlbumId = albumId,
        Position = pos,
        Rank = rank,
        CardId = rc
      };
    }
  }
}
