/*
 * Declares creation of an icon node for an extra purchase item and a nullable downloaded check
 * over payment options.
 */
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.FeatureSystem
{
    public interface IExtraPurchaseIconCreator
    {
        Node CreateExtraPurchaseIcon(ExtraPurchaseItemDTO extraPurchaseItem);
        bool? IsDownloaded(List<PaymentOptionDTO> paymentOptions);
    }
}
