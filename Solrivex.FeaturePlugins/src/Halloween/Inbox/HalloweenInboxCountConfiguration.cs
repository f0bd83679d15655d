/*
 * Reports the Halloween inbox badge count as 1 while the state holds daily free chips, else 0. A
 * null state, a null DailyFreeChips (read as 0) or a value of 0 or less all give 0.
 */
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.Halloween.Inbox
{
	public class HalloweenInboxCountConfiguration : IFeatureInboxCountConfiguration
	{
		private readonly IHalloweenManager _halloweenManager;

		public HalloweenInboxCountConfiguration(IHalloweenManager halloweenManager)
		{
			_halloweenManager = halloweenManager;
		}

		public int Count 
		{
			get 
			{
				var state = _halloweenManager.State;
				if (state == null || state.DailyFreeChips.GetValueOrDefault() <= 0)
					{return 0;}
				
				return 1;
			}
		}
	}
}
