/*
 * Holds the current in-app message list and filters it into inbox, campaign and trigger
 * selections. SetInAppList stores a fetched response, drops "fb_like" entries and stamps the
 * refresh time. The Get* methods chain predicate filters over InApps, consulting the campaign
 * holder, in-app configuration, client properties, the login trigger counter, the closed and
 * last-seen lists from the in-app service, and the attribution token. MarkShown records messages
 * in a locked list that NeedShow checks by value, so GetCampaignInapps skips them until
 * ResetShownInApps. ResetData clears the list and refresh time but leaves the shown set intact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Attribution;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.CampaignApi.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public class InAppManager : IInAppManager, IRefreshSupport
    {
        /// <summary>
        /// Appearance-location values; within this class only OnLogin is read, in
        /// CheckLoginCounter, where it limits the "ends_with" login filter.
        /// </summary>
        public const string OnLogin = "on_login";
        public const string OnLevelUp = "on_level_up";
        public const string OnEachLevelUp = "on_each_level_up";
        public const string OnEveryLevelUp = "on_every_level_up";
        public const string OnBigWin = "on_big_win";
        public const string OnMegaWin = "on_mega_win";
        public const string OnEpicWin = "on_epic_win";
        public const string OnChallengeWin = "on_challenge_win";
        public const string OnMegaHourlyBonus = "on_mega_hourly_bonus";
        public const string BackToLobby = "back_to_lobby";
        public const string OutOfCoins = "on_not_enough_coins";
        public const string OnFinishPurchasePerUser = "on_purchase";
        public const string OnFinishPurchasePerCampaign = "on_campaign_purchase";
        public const string OnFinishPurchasePerCampaignCoinsOnly = "on_campaign_purchase_only_coins";
        public const string OnEnterHighRollerRoom = "enter_high_roller_room";
        public const string OnTierUp = "on_tier_up";
        public const string OnAds = "on_inapp_ad";

        private readonly IInAppResourceLoader _inAppResourceLoader;
        private readonly ICampaignHolder _campaignHolder;
        private readonly IInAppService _inAppService;
        private readonly IClientProperties _clientProperties;
        private readonly UniversalTriggerCounter _universalTriggerCounter;
        private readonly IInAppConfiguration _inAppConfiguration;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IBrowserInAppLoader _browserInAppResourceLoader;
        private readonly IAttributionService _attributionService;
        /// <summary>
        /// Null until SetInAppList runs and again after ResetData; InApps turns null into an empty
        /// list.
        /// </summary>
        private InAppMessageResponse _inAppList;
        /// <summary>
        /// DateTime.MinValue marks "never refreshed"; exposed through LastRefresh.
        /// </summary>
        private DateTime _refreshTime = DateTime.MinValue;
        /// <summary>
        /// Messages already shown in the campaign; every access locks on the list itself.
        /// </summary>
        private readonly List<InAppMessageDTO> _shownMessages = new List<InAppMessageDTO>();
        private readonly InAppComparer _comparer = new InAppComparer();

        public InAppManager(IInAppResourceLoader inAppResourceLoader,
            ICampaignHolder campaignHolder,
            IInAppService inAppService,
            IClientProperties clientProperties,
            UniversalTriggerCounter universalTriggerCounter,
            IInAppConfiguration inAppConfiguration,
            ILifetimeScope lifetimeScope,
            IBrowserInAppLoader browserInAppResourceLoader,
            IAttributionService attributionService)
        {
            _inAppResourceLoader = inAppResourceLoader;
            _campaignHolder = campaignHolder;
            _inAppService = inAppService;
            _clientProperties = clientProperties;
            _universalTriggerCounter = universalTriggerCounter;
            _inAppConfiguration = inAppConfiguration;
            _lifetimeScope = lifetimeScope;
            _browserInAppResourceLoader = browserInAppResourceLoader;
            _attributionService = attributionService;
        }

        /// <summary>
        /// A null response is accepted and still updates the refresh time, so LastRefresh moves
        /// even when nothing was loaded.
        /// </summary>
        public void SetInAppList(InAppMessageResponse inAppList)
        {
            _inAppList = inAppList;

            if (_inAppList != null && _inAppList.List != null)
            {
                // List is replaced by a filtered copy, so no later filter or caller of InApps ever
                // sees "fb_like" messages.
                _inAppList.List = _inAppList.List.Where(inapp => inapp.Action != "fb_like")
                    .ToList();
            }
            _refreshTime = DateTime.Now;
        }

        public List<InAppMessageDTO> GetInboxInApps()
        {
            // Inbox order follows the message's position among the campaign elements; for elements
            // [inapp 7, inapp 3], message 7 (index 0) comes before message 3 (index 1).
            // IsInboxInapp already requires a matching element, so the index is never -1 here.
            return InApps
                .Where(IsInboxInapp)
                .Where(CheckLoginCounter)
                .Where(BrowserInAppHasDescription)
                .Where(FilterAttributionInAps)
                .OrderBy(inapp => _campaignHolder.Campaign.CampaignElements.FindIndex(
                    ce => ce.Type == "inapp" && ce.Id == inapp.Id)).ToList();
        }

        /// <summary>
        /// Only "html" resources need a description; with InAppSceneResourceLoader, GetDescription
        /// returns null until the package is downloaded and contains description.json, so such
        /// messages stay out of the inbox until then.
        /// </summary>
        private bool BrowserInAppHasDescription(InAppMessageDTO inapp)
        {
            if (inapp.ResourceType == "html")
            {
                return _browserInAppResourceLoader.GetDescription(inapp) != null;
            }
            return true;
        }

        /// <summary>
        /// Checks run in order and the first failure returns false; a missing "show_in_inbox"
        /// parameter passes both this check and IsShowInInbox.
        /// </summary>
        public bool IsInboxInapp(InAppMessageDTO inapp)
        {
            if (!inapp.TryGetParam("show_in_inbox", true)) return false;
            if (_campaignHolder.Campaign == null || _campaignHolder.Campaign.CampaignElements == null) return false;
            if (!_campaignHolder.Campaign.CampaignElements.Any(ce => ce.Type == "inapp" && ce.Id == inapp.Id)) return false;
            if (!_inAppConfiguration.NeedShowInInbox(inapp)) return false;
            if (!IsShowInInbox(inapp)) return false;
            // Blocks on the service task; a message with no Id is looked up as id 0.
            var closed = _inAppService.GetClosedInapps(false).Result;
            return !closed.Contains(inapp.Id.GetValueOrDefault());
        }

        private bool IsShowInInbox(InAppMessageDTO inapp)
        {
            // Compares the raw string exactly, so a value such as "True" fails this check.
            var param = inapp.ActionParams.FirstOrDefault(p => p.Key == "show_in_inbox");
            return param == null || param.Value == "true";
        }

        /// <summary>
        /// Only on_login messages with a non-blank "ends_with" are restricted. Example: a login
        /// count of 12 with "2, 5" splits into ["2", "5"], and "12" ends with "2", so it passes; a
        /// count of 10 fails.
        /// </summary>
        public bool CheckLoginCounter(InAppMessageDTO inapp)
        {
            var loginCounter = _universalTriggerCounter.Get(Trigger.Login).PerUser.ToString();
            if (inapp.AppearanceLocation != OnLogin) return true;
            var endsWith = inapp.TryGetParam("ends_with", "");
            if (string.IsNullOrWhiteSpace(endsWith)) return true;
            var endsWithParts = endsWith.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(p=> p.Trim()).Where(p=> !string.IsNullOrWhiteSpace(p)).ToList();
            return endsWithParts.Any(part => loginCounter.EndsWith(part));
        }

        /// <summary>
        /// Unseen means the id is in neither the last-seen list nor the closed list, applied after
        /// every inbox filter plus "show_inapp".
        /// </summary>
        public List<InAppMessageDTO> GetUnseenInboxInApps()
        {
            List<int> lastSeen = _inAppService.GetLastSeenInapps(false).Result;
            List<int> closed = _inAppService.GetClosedInapps(false).Result;
            return GetInboxInApps()
                .Where(FilterShowInApps)
                .Where(inapp =>
                    !lastSeen.Contains(inapp.Id.GetValueOrDefault()) && !closed.Contains(inapp.Id.GetValueOrDefault()))
                .ToList();
        }

        /// <summary>
        /// With the inbox feature turned off, every message counts as a campaign message and no
        /// other check applies.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inapp)
        {
            if(!_clientProperties.Get("features.inbox.enabled", true))
                return true;
            if (_campaignHolder.Campaign == null || _campaignHolder.Campaign.CampaignElements == null) return false;
            if (!_campaignHolder.Campaign.CampaignElements.Any(ce => ce.Type == "inapp" && ce.Id == inapp.Id)) return false;
            // "show_always" bypasses both the campaign's Disabled flag and DontShowClicked.
            if (inapp.TryGetParam("show_always", false)) return true;
            return !_campaignHolder.Campaign.Disabled.GetValueOrDefault() && !DontShowClicked;
        }

        /// <summary>
        /// Removes from the stored list itself, because InApps returns that list rather than a
        /// copy; with nothing stored it removes from a throwaway empty list.
        /// </summary>
        public void ForgetInapp(InAppMessageDTO inapp)
        {
            InApps.Remove(inapp);
        }

        /// <summary>
        /// Returns the stored list object, so callers that modify it change the manager's state.
        /// </summary>
        public List<InAppMessageDTO> InApps
        {
            get
            {
                if (_inAppList == null || _inAppList.List == null)
                {
                    return new List<InAppMessageDTO>();
                }
                lock (_inAppList)
                {
                    return _inAppList.List;
                }
            }
        }

        /// <summary>
        /// Read by NeedShowInCampaign; while true, only "show_always" messages pass.
        /// </summary>
        public bool DontShowClicked { get; set; }

        public void MarkShown(InAppMessageDTO message)
        {
            lock (_shownMessages)
            { 
                _shownMessages.Add(message);
            }
        }

        /// <summary>
        /// Uses InAppComparer, so a different object with equal id, location, action and parameters
        /// also counts as shown.
        /// </summary>
        private bool NeedShow(InAppMessageDTO inAppMessage)
        {
            lock (_shownMessages)
            {
                if (_shownMessages.Contains(inAppMessage, _comparer)) return false;
            }
            return true;
        }

        public DateTime LastRefresh
        {
            get { return _refreshTime; }
        }

        /// <summary>
        /// Leaves _shownMessages alone; call ResetShownInApps to forget shown messages as well.
        /// </summary>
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

        public IInAppView GetView(InAppMessageDTO message)
        {
            return _inAppResourceLoader.CreatePopupView(message);
        }

        /// <summary>
        /// Campaign candidates must be unshown, not opted out through "show_in_campaign", accepted
        /// by configuration, not hidden by "show_inapp", and pass the attribution filter.
        /// </summary>
        public List<InAppMessageDTO> GetCampaignInapps()
        {
            return InApps.Where(NeedShow)
                .Where(inapp => inapp.TryGetParam("show_in_campaign", true))
                .Where(inapp => _inAppConfiguration.NeedShowInCampaign(inapp))
                .Where(FilterShowInApps)
                .Where(FilterAttributionInAps)
                .ToList();
        }

        /// <summary>
        /// A missing "show_inapp" parameter means show; any value other than exactly "true" hides
        /// the message.
        /// </summary>
        private bool FilterShowInApps(InAppMessageDTO inApp)
        {
            var param = inApp.ActionParams.FirstOrDefault(p => p.Key == "show_inapp");
            return param == null || param.Value == "true";
        }

        /// <summary>
        /// Trigger candidates skip the shown-message, "show_in_campaign" and "show_inapp" filters
        /// that campaign candidates go through.
        /// </summary>
        public List<InAppMessageDTO> GetTriggerInapps()
        {
            return InApps
                .Where(inapp => _inAppConfiguration.NeedShowInCampaign(inapp))
                .Where(FilterAttributionInAps)
                .ToList();
        }

        /// <summary>
        /// Messages with the "open_attribution_page" action are kept only while no attribution
        /// token is present.
        /// </summary>
        private bool FilterAttributionInAps(InAppMessageDTO messages)
        {
            string token = _attributionService.SpiralTokenAttributionInfo?.SpiralToken;

            return messages.Action != "open_attribution_page" || token == null;
        }


        /// <summary>
        /// Value equality on Id (null counts as 0), ResourceLocation, Action and the ordered
        /// parameter list.
        /// </summary>
        private class InAppComparer : IEqualityComparer<InAppMessageDTO>
        {
            public bool Equals(InAppMessageDTO x, InAppMessageDTO y)
            {
                return x.Id.GetValueOrDefault() == y.Id.GetValueOrDefault() &&
                       x.ResourceLocation == y.ResourceLocation &&
                        x.Action == y.Action &&
                        ParamsEqual(x.ActionParams, y.ActionParams);
            }

            /// <summary>
            /// Null lists count as empty and order matters: [a=1, b=2] and [b=2, a=1] are unequal.
            /// </summary>
            private bool ParamsEqual(List<KeyValueActionParam_String> xPars, List<KeyValueActionParam_String> yPars)
            {
                xPars = xPars ?? new List<KeyValueActionParam_String>();
                yPars = yPars ?? new List<KeyValueActionParam_String>();

                if (xPars.Count != yPars.Count) return false;
                for (int i = 0; i < xPars.Count; i++)
                {
                    if (xPars[i].Key != yPars[i].Key || xPars[i].Value != yPars[i].Value) return false;
                }
                return true;
            }

            public int GetHashCode(InAppMessageDTO obj)
            {
                return obj.GetHashCode();
            }
        }
    }
}
