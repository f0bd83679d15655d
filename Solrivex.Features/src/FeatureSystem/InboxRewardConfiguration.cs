using System;

namespace Solrivex.Features.FeatureSystem
{
	/// <summary>
	/// A feature's reward items in the inbox: InboxViewItemsCreator makes the item views through
	/// ItemViewConfiguration (an IInboxItemViewConfiguration the feature registers), and
	/// InboxPopupController gives each item a controller whose click starts ClickOperationType of
	/// the feature FeatureType. Without FeatureType or ClickOperationType no controller is made.
	/// </summary>
	public class InboxRewardConfiguration
	{
		public Type ItemViewConfiguration { get; set; }
		public Type FeatureType { get; set; }
		public Type ClickOperationType { get; set; }
	}
}
