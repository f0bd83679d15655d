/*
 * Keeps the latest list of in-app messages from the network, with the time it was set, and hands
 * them out one at a time. GetNextReadyMessage picks the first pending message that does not match
 * anything recorded through MarkShown, and removes it from the pending list. Recording a message
 * as shown is a separate call, and ResetShownInApps clears that record. ResetData drops the list
 * and resets the refresh time. The injected resource loader builds the view for a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public class InAppQuery : IInAppQuery, IRefreshSupport
    {
        private readonly IInAppResourceLoader _inAppResourceLoader;
        private InAppMessageResponse _inAppList;
        /// <summary>
        /// MinValue means no list has been set since construction or since the last ResetData.
        /// </summary>
        private DateTime _refreshTime = DateTime.MinValue;
        /// <summary>
        /// Every read and write of this list takes a lock on the list itself.
        /// </summary>
        private readonly List<InAppMessage> _shownMessages = new List<InAppMessage>();
        private readonly InAppComparer _comparer = new InAppComparer();

        public InAppQuery(IInAppResourceLoader inAppResourceLoader)
        {
            _inAppResourceLoader = inAppResourceLoader;
        }

        public void SetInAppList(InAppMessageResponse inAppList)
        {
            _inAppList = inAppList;
            _refreshTime = DateTime.Now;
        }

        public List<InAppMessage> InApps
        {
            get
            {
                if (_inAppList == null || _inAppList.List == null)
                    return new List<InAppMessage>();
                lock (_inAppList)
                {
                    // Returns a copy, so callers can enumerate it while GetNextReadyMessage
                    // removes entries from the original.
                    return new List<InAppMessage>(_inAppList.List);
                }
            }
        }

        public InAppMessage GetNextReadyMessage()
        {
            if (_inAppList == null || _inAppList.List == null || _inAppList.List.Count == 0)
                return null;
            lock (_inAppList)
            {
                // A message is ready when no entry in _shownMessages matches it by the comparer.
                // The chosen message is removed, so the next call returns a later one, or null
                // once none is left or every remaining one has been shown.
                var readyMessage = _inAppList.List.FirstOrDefault(NeedShow);
                if (readyMessage != null)
                    _inAppList.List.Remove(readyMessage);
                return readyMessage;
            }
        }

        public void MarkShown(InAppMessage message)
        {
            lock (_shownMessages)
            {
                _shownMessages.Add(message);
            }
        }

        public bool NeedShow(InAppMessage inAppMessage)
        {
            lock (_shownMessages)
            {
                if (_shownMessages.Contains(inAppMessage, _comparer))
                    return false;
            }

            return true;
        }

        public DateTime LastRefresh
        {
            get { return _refreshTime; }
        }

        public void ResetData()
        {
            _refreshTime = DateTime.MinValue;
            _inAppList = null;
        }

        public void ResetShownInApps()
        {
            lock (_shownMessages)
            {
                _shownMessages.Clear();
            }
        }

        public InAppView GetView(InAppMessage message)
        {
            return _inAppResourceLoader.CreatePopupView(message);
        }

        private class InAppComparer : IEqualityComparer<InAppMessage>
        {
            public bool Equals(InAppMessage x, InAppMessage y)
            {
                // A missing Id compares as 0, so two messages without an Id and with the same
                // location, action and parameters are equal.
                return x.Id.GetValueOrDefault() == y.Id.GetValueOrDefault()
                    && x.ResourceLocation == y.ResourceLocation
                    && x.Action == y.Action
                    && ParamsEqual(x.ActionParams, y.ActionParams);
            }

            private bool ParamsEqual(List<KeyValueActionParam> xPars, List<KeyValueActionParam> yPars)
            {
                // Null parameter lists are treated as empty. Parameters are compared pairwise by
                // position, so the same pairs in a different order count as different.
                xPars = xPars ?? new List<KeyValueActionParam>();
                yPars = yPars ?? new List<KeyValueActionParam>();

                if (xPars.Count != yPars.Count)
                    return false;
                for (int i = 0; i < xPars.Count; i++)
                {
                    if (xPars[i].Key != yPars[i].Key || xPars[i].Value != yPars[i].Value)
                        return false;
                }
                return true;
            }

            public int GetHashCode(InAppMessage obj)
            {
                return obj.GetHashCode();
            }
        }
    }
}
