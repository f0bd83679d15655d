/*
 * Keeps the in-app message list from the server, hands out the next message ready to show, tracks
 * which were shown and builds the view for a message.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public interface IInAppQuery : IRefreshSupport
    {
        void SetInAppList( InAppMessageResponse inAppList );
        
        InAppMessage GetNextReadyMessage();

        void MarkShown( InAppMessage message );
        void ResetShownInApps();

        InAppView GetView( InAppMessage message );

        List< InAppMessage > InApps { get; }

        bool NeedShow( InAppMessage inAppMessage );
    }
}
