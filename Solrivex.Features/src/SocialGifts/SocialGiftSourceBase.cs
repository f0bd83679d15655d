/*
 * Holds incoming social gift tokens in a locked FIFO queue, along with flags that other code
 * polls. AddGift enqueues a token unless one with the same Token is already queued, then raises
 * GiftReceived outside the lock. ReturnToken re-enqueues a token at the back without raising that
 * event. DequeueGiftToken hands out one token at a time, or null when the queue is empty. Setting
 * NotificationType to non-null, CompensationsUpdated to true, or IsPaymentPageLink or GiftsUpdated
 * to any value raises IntegrityChanged; the Get methods read a flag and reset it to false.
 */
using Solrivex.Common.Services;
using MetroLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.SocialGifts
{
    public class SocialGiftSourceBase : ISocialGiftSource, IDataIntegrity
    {
        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SocialGiftSourceBase");
        private readonly Queue<GiftToken> _tokens = new Queue<GiftToken>();
        private string _notificationType;
        private bool _compensationsUpdated;
        private bool _isPaymentPageLink;
        private bool _giftsUpdated;
        
        public bool HasGifts { get; private set; }

        public GiftToken DequeueGiftToken()
        {
            lock (_tokens)
            {
                if (_tokens.Count == 0)
                {
                    return null;
                }
                var res = _tokens.Dequeue();
                Log.Trace("Received social gift " + res);
                return res;
            }
        }

        /// <summary>
        /// Starts with an empty delegate, so AddGift can raise it with no subscribers.
        /// </summary>
        public event Action GiftReceived = () => { };

        public void AddGift(GiftToken token)
        {
            Log.Trace("Received social gift " + token);
            InnerAddToken(token);
            GiftReceived();
        }

        private void InnerAddToken(GiftToken token)
        {
            lock (_tokens)
            {
                // Duplicates are matched on Token alone, and the whole queue is scanned, so
                // re-adding a still-queued token is silently dropped.
                if (!_tokens.Any(t => t.Token == token.Token))
                {
                    _tokens.Enqueue(token);
                }
            }
        }

        public void ReturnToken(GiftToken giftToken)
        {
            Log.Trace("Returned social gift " + giftToken);
            InnerAddToken(giftToken);
        }

        public event Action IntegrityChanged = () => { };

        public string NotificationType
        {
            get { return _notificationType; }
            set
            {
                _notificationType = value;
                if (_notificationType != null)
                {
                    IntegrityChanged();
                }
            }
        }

        public bool IsPaymentPageLink
        {
            get { return _isPaymentPageLink; }
            set
            {
                _isPaymentPageLink = value;
                IntegrityChanged();
            }
        }

        public bool CompensationsUpdated
        {
            get => _compensationsUpdated;
            set
            {
                _compensationsUpdated = value;
                if (_compensationsUpdated)
                {
                    IntegrityChanged();
                }
            }
        }

        public bool GiftsUpdated
        {
            get => _giftsUpdated;
            set
            {
                _giftsUpdated = value;
                IntegrityChanged();
            }
        }

        public bool GetCompensationsUpdated()
        {
            bool value = CompensationsUpdated;
            // Writes the field rather than the property, so consuming the flag does not raise
            // IntegrityChanged. The other two Get methods work the same way.
            _compensationsUpdated = false;
            return value;
        }

        public bool GetGiftsUpdated()
        {
            var value = GiftsUpdated;
            _giftsUpdated = false;
            return value;
        }

        public bool GetIsPaymentPageLink()
        {
            var value = IsPaymentPageLink;
            _isPaymentPageLink = false;
            return value;
        }
    }
}
