/*
 * Registers the InApps feature and lists four in-app action configuration types,
 * SupportActionConfiguration among them.
 */
using System;
using Solrivex.Features.Inapps.ActionConfigurations;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.FeatureSystem;
using System.Collections.Generic;
namespace Solrivex.Features.Inapps
{
	public class InappFeature : FeatureBase
	{
		public override string Name => "InApps";
		public override List<Type> InAppActionConfigurations
		{
			get
			{
				// A new list is built on each read, so a caller that changes it does not affect
				// later reads.
				var actionConfigurations = new List<Type>();
				actionConfigurations.Add(typeof(FbConnectActionConfiguration));
				actionConfigurations.Add(typeof(ChatActionConfiguration));
				actionConfigurations.Add(typeof(SupportActionConfiguration));
				actionConfigurations.Add(typeof(EmailActionConfiguration));
				return actionConfigurations;
			}
		}
	}
}
