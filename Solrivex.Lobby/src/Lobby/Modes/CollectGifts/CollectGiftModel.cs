/*
 * Models a received gift for the gift feed, keyed by the gift's Id turned into a string.
 */
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Lobby.Lobby.Modes.CollectGifts{
	public abstract class GiftFeedModelBase : IconModelBase{
		public abstract string Name { get; }

		public abstract string SocialId { get; }

		protected GiftFeedModelBase(string id):base(id){}
	}

	public class CollectGiftModel : GiftFeedModelBase{
		public CollectGiftModel(Gift gift)
			: base(gift.Id.ToString()){
			Gift = gift;
		}

		public CollectGiftModel(Gift gift, User sender):this(gift){
			Sender = sender;
		}

		public Gift Gift { get; set; }

		public User Sender { get; set; }

		/// <summary>
		/// With a resolved Sender, its SocialId and Name are used; without one, both properties
		/// fall back to the sender fields carried on the Gift itself.
		/// </summary>
		public override string SocialId{
			get { return Sender == null ? Gift.Sender : Sender.SocialId; }
		}

		public override string Name{
			get { return Sender == null ? Gift.SenderName : Sender.Name; }
		}
	}
}
