/*
 * Queues gift tokens: dequeue, add or return them, with a received event.
 */
using System;

namespace Solrivex.Common.Services
{
	public interface ISocialGiftSource : IDataIntegrity
    {
		bool HasGifts { get; }

		GiftToken DequeueGiftToken();

		event Action GiftReceived;

		void AddGift(GiftToken token);

		/// <summary>
		/// ReturnToken takes a GiftToken back, alongside AddGift for new ones.
		/// </summary>
		void ReturnToken(GiftToken giftToken);
    }
}
