/*
 * Declares setup from a banner response and exposes the current banner configuration.
 */
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Banners.Services
{
    public interface IBannerManager
    {
        void Init(AdsBannerResponse banners);
        AdsBannerResponse CurrentConfig { get; }
    }
}
