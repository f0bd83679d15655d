/*
 * Keeps the latest gift response from the server and the numbers derived from it. UpdateGifts
 * stores a response, removes from the asking list anyone already in the sent list, copies counts
 * and limits into properties and turns cooldown lengths into deadlines measured from LastRefresh.
 * The add and remove methods edit the stored response in place and then raise GiftsUpdated.
 * UpdateGiftCount changes only the count and the refresh time, and ResetData clears everything
 * back to empty.
 */
namespace Solrivex.Features.Gifts.Services
{
    using System;
    using System.Linq;

    using Solrivex.Common.Services;
    using Solrivex.Network.Api.Gift.Dto;

    public class GiftHolder : IGiftHolder, IRefreshSupport
    {
        /// <summary>
        /// Null until the first UpdateGifts, and readers treat null as no gifts, nothing sent and
        /// nothing asked.
        /// </summary>
        private CoinsGiftResultDTO _giftResponse = null;

        /// <summary>
        /// Guards edits to the stored response and its lists. The derived properties in
        /// RemoveFromGiftList and UpdateGiftCount are set outside it.
        /// </summary>
        private readonly object _syncLock = new object();

        public GiftHolder()
        {
            LastRefresh = DateTime.MinValue;
        }

        public void UpdateGifts(CoinsGiftResultDTO giftResponse)
        {
            // Set before the deadlines are computed, because they are offsets from it.
            LastRefresh = DateTime.Now;

            lock (_syncLock)
            {
                this._giftResponse = giftResponse;

                if (this._giftResponse != null && this._giftResponse.AskingGift != null && this._giftResponse.SentTo != null)
                {
                    // An id found in both lists is removed from the asking list. For example,
                    // SentTo [a, b] and AskingGift [b, c] leave AskingGift [c]. Each removal takes
                    // the same lock again, which C# locks allow on the same thread, and raises
                    // GiftsUpdated while the outer lock is still held.
                    foreach (var snid in this._giftResponse.SentTo)
                    {
                        if (this._giftResponse.AskingGift.Contains(snid))
                        {
                            RemoveFromAskingList(snid);
                        }
                    }
                }

                UpdateGiftCountFromResponse(giftResponse);
            }

            OnGiftsUpdated();

        }

        private void UpdateGiftCountFromResponse(CoinsGiftResultDTO giftResponse)
        {
            // A null response or a null field yields 0 for each count and limit.
            GiftCount = giftResponse == null ? 0 : giftResponse.Count ?? 0;

            MaxSendCount = giftResponse == null || giftResponse.GiftInfo == null
                               ? 0
                               : giftResponse.GiftInfo.MaxSendCount ?? 0;

            CurrentSendCount = giftResponse == null || giftResponse.GiftInfo == null
                                   ? 0
                                   : giftResponse.GiftInfo.CurrentSendCount ?? 0;

            MaxCollectCount = giftResponse == null || giftResponse.GiftInfo == null
                                  ? 0
                                  : giftResponse.GiftInfo.MaxCollectCount ?? 0;

            CurrentCollectCount = giftResponse == null || giftResponse.GiftInfo == null
                                      ? 0
                                      : giftResponse.GiftInfo.CurrentCollectCount ?? 0;

            // A deadline is set only when the cooldown is positive and its enabled flag is true.
            // For example, a SendCoolDown of 3600000 gives a deadline one hour after LastRefresh.
            // Otherwise DateTime.MinValue stands for no deadline.
            if (giftResponse != null && giftResponse.GiftInfo != null && (giftResponse.GiftInfo.SendCoolDown ?? 0) > 0 && 
                (giftResponse.GiftInfo.SendCoolDownEnabled ?? false))
            {
                TimeSpan add = TimeSpan.FromMilliseconds(giftResponse.GiftInfo.SendCoolDown ?? 0);
                SentGiftsRefreshTime = LastRefresh.Add(add);
            }
            else
            {
                SentGiftsRefreshTime = DateTime.MinValue;
            }

            if (giftResponse != null && giftResponse.GiftInfo != null && (giftResponse.GiftInfo.CollectCoolDown ?? 0) > 0 &&
                (giftResponse.GiftInfo.CollectCoolDownEnabled ?? false))
            {
                TimeSpan add = TimeSpan.FromMilliseconds(giftResponse.GiftInfo.CollectCoolDown ?? 0);
                CollectGiftsRefreshTime = LastRefresh.Add(add);
            }
            else
            {
                CollectGiftsRefreshTime = DateTime.MinValue;
            }
        }

        public CoinsGiftResultDTO GiftResponse
        {
            get
            {
                return this._giftResponse;
            }
        }

        public bool InSentList(string socialId)
        {
            // Reads the list without taking the lock.
            return GiftResponse != null && GiftResponse.SentTo != null && GiftResponse.SentTo.Contains(socialId);
        }

        public void AddToSentList(string socialId)
        {
            if (GiftResponse != null)
            {
                lock (_syncLock)
                {
                    if (GiftResponse.SentTo == null)
                    {
                        GiftResponse.SentTo = new System.Collections.Generic.List<string>();
                    }
                    // Duplicates are not checked, so the same id can be added twice. A null
                    // response records nothing but still raises GiftsUpdated.
                    GiftResponse.SentTo.Add(socialId);
                }
            }

            OnGiftsUpdated();
        }

        public void RemoveFromGiftList(GiftDTO gift)
        {
            if (GiftResponse != null)
            {
                lock (_syncLock)
                {
                    if (_giftResponse.Senders != null)
                    {
                        // Finds the first sender whose id, with null counting as 0, equals the
                        // gift's id. When none matches the list is unchanged, but the stored count
                        // still drops by one and never goes below 0.
                        SenderDTO f = _giftResponse.Senders.FirstOrDefault(e => (e.Id ?? 0) == gift.Id);

                        if (f != null)
                        {
                            _giftResponse.Senders.Remove(f);
                        }
                    }

                    _giftResponse.Count = Math.Max((_giftResponse.Count ?? 0) - 1, 0);
                }
            }

            // Only the gift count changes here. Limits and cooldown deadlines keep their values.
            GiftCount = Math.Max(GiftCount - 1, 0);
            OnGiftsUpdated();
        }

        public void RemoveFromAskingList(string socialId)
        {
            if (GiftResponse != null)
            {
                lock (_syncLock)
                {
                    if (_giftResponse.AskingGift != null)
                    {
                        // List removal deletes only the first matching entry.
                        _giftResponse.AskingGift.Remove(socialId);
                    }
                }
            }

            OnGiftsUpdated();
        }

        private void OnGiftsUpdated()
        {
            if (GiftsUpdated != null)
            {
                GiftsUpdated();
            }
        }

        public event Action GiftsUpdated;

        public bool FilterByAskedList(string socialId)
        {
            lock (_syncLock)
            {
                // Returns true, meaning keep, unless the id is in the asked list. With no response
                // or no asked list, every id passes.
                return GiftResponse == null || GiftResponse.AskedGift == null || !GiftResponse.AskedGift.Contains(socialId);
            }
        }


        public void UpdateGiftCount(IntegerResponse obj)
        {
            LastRefresh = DateTime.Now;
            // Only the count and LastRefresh change here. The stored response, limits and
            // deadlines keep their values, so GiftCount can differ from GiftResponse.Count.
            GiftCount = obj == null ? 0 : obj.Response ?? 0;
            OnGiftsUpdated();
        }

        public int GiftCount { get; private set; }

        public DateTime LastRefresh { get; private set; }

        public DateTime SentGiftsRefreshTime { get; private set; }
        public DateTime CollectGiftsRefreshTime { get; private set; }

        public int CurrentSendCount { get; private set; }
        public int MaxSendCount { get; private set; }

        public int CurrentCollectCount { get; private set; }
        public int MaxCollectCount { get; private set; }

        public void ResetData()
        {
            // UpdateGifts(null) zeroes counts, clears deadlines, sets LastRefresh to now and
            // raises GiftsUpdated. The lines after it then set LastRefresh back to MinValue, after
            // listeners have already run.
            UpdateGifts(null);
            LastRefresh = DateTime.MinValue;
            CollectGiftsRefreshTime = DateTime.MinValue;
            SentGiftsRefreshTime = DateTime.MinValue;
        }
    }
}
