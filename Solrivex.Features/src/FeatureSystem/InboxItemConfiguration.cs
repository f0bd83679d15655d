/*
 * Pairs the view and controller types of an inbox item; FeatureBase registers both types.
 */
using System;

namespace Solrivex.Features.FeatureSystem
{
	public class InboxItemConfiguration
	{
		public Type ItemViewConfiguration { get; set; }
		public Type ItemControllerConfiguration { get; set; }
	}
}
