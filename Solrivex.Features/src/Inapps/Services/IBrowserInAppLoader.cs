/*
 * Maps an InAppMessageDTO to a BrowserInAppDescription through one synchronous call.
 */
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public interface IBrowserInAppLoader
    {
        BrowserInAppDescription GetDescription(InAppMessageDTO message);
    }
}
