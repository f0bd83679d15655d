/*
 * Registers the "open_halloween" in-app type, maps it to OpenHalloweenAction and decides whether
 * such messages are shown. Campaign and inbox visibility share one check, the same one the action
 * applies before opening the map, so the message is offered only while the map can actually be
 * opened.
 */
using System;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Halloween.Inapps
{
	public class OpenHalloweenActionConfiguration : IInAppActionConfiguration
	{
		private readonly IHalloweenManager _halloweenManager;
		public OpenHalloweenActionConfiguration(IHalloweenManager halloweenManager)
		{
			_halloweenManager = halloweenManager;
		}

		public string InAppType => "open_halloween";

		public Type HandlerType => typeof(OpenHalloweenAction);

		public bool OpenOnTopOfInbox => true;

		public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
		{
			return _halloweenManager.Enabled && 
					_halloweenManager.State != null && 
					_halloweenManager.TimeToEnd.TotalMilliseconds > 0;
		}

		public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
		{
			return NeedShowInCampaign(inAppMessage);
		}
	}
}
