/*
 * Declares the "fb_connect" in-app action, handled by FbConnectAction and not opened on top of the
 * inbox. Whether it appears in campaigns or in the inbox depends only on the authorization
 * holder's stand-alone flag, never on the message itself.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.ActionConfigurations
{
    public class FbConnectActionConfiguration : IInAppActionConfiguration
    {
        private readonly IAuthorizationHolder _authorizationHolder;

        public FbConnectActionConfiguration(IAuthorizationHolder authorizationHolder)
        {
            _authorizationHolder = authorizationHolder;
        }

        public string InAppType => "fb_connect";
        public Type HandlerType => typeof(FbConnectAction);

        public bool OpenOnTopOfInbox => false;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // The flag is read on each call, so visibility follows its current value.
            return _authorizationHolder.IsStandAlone;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
