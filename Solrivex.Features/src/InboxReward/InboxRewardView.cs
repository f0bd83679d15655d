/*
 * Wraps a loaded scene root as an inbox reward view, copying its bounding rect and setting
 * priority 90.
 */
using System;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Pulse;
using Pulse.Scene;
namespace Solrivex.Features.InboxReward
{
	public class InboxRewardView : Node,
								  IInboxRewardView
	{
		public InboxRewardView(Node root) : base(root.Game, root.ContentManager)
		{
			BoundingRect = root.BoundingRect;
			AddChild(root);
			Priority = 90;
		}
		/// <summary>
		/// Handlers go to the OkButton child, looked up by id on every add and remove, and the
		/// child properties below look up on every read.
		/// </summary>
		public event Action ButtonClicked
		{
			add { FindById<ButtonNode>("OkButton").Clicked += value; }
			remove { FindById<ButtonNode>("OkButton").Clicked -= value; }
		}
		public int Priority { get; set; }
		public Type FeatureType { get; set; }
		public BitmapTextNode CoinsText => FindById<BitmapTextNode>("CoinsText");
		public Node Gifts => FindById("gifts");
		public Node GiftHolder_0 => FindById("giftHolder_0");
		public Node GiftHolder_1 => FindById("giftHolder_1");
	}
}
