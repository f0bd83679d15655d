/*
 * Fills a bundle item view from one extra purchase item DTO.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Shop.UI
{
    public interface IBundleItem
    {
        void Setup(ExtraPurchaseItemDTO item);
    }
}
