/*
 * Configures open-support in-app messages to be handled by OpenSupportAction, opened on top of the
 * inbox, and shown in both campaigns and the inbox for every message.
 */
using System;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;
namespace Solrivex.Features.Inapps.ActionConfigurations
{
	public class SupportActionConfiguration : IInAppActionConfiguration
	{
		public string InAppType => InappConstants.SubTypes.OpenSupport;
		public Type HandlerType => typeof(OpenSupportAction);
		public bool OpenOnTopOfInbox => true;
		public bool NeedShowInCampaign(InAppMessageDTO inAppMessage) => true;
		public bool NeedShowInInbox(InAppMessageDTO inAppMessage) => NeedShowInCampaign(inAppMessage);
	}
}
