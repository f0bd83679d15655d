/*
 * Decides whether an in-app message may be shown and fills a view's text from the message.
 * InAppCanBeShown makes messages marked with custom type fb_reward depend on stand-alone mode, a
 * missing social id and the user not being recorded in the "fba" settings section. SetupViewParams
 * first replaces date placeholders, then walks the custom_ parameters: the fb_reward marker fills
 * {coins}, $link keys wire buttons to the browser, $edit_ keys set edit fields, and the rest
 * replace {key} placeholders. It returns one disposable that removes the link handlers it added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public class InAppMessageManager : IInAppMessageManager
    {
        /// <summary>
        /// Parameter keys arrive as custom_ plus a suffix: custom_$link2 wires buttons with id
        /// LinkBtn2, custom_$edit_name sets node edit_name, and custom_type=fb_reward marks the
        /// reward in-app.
        /// </summary>
        private const string CustomParamPrefix = "custom_";
        private const string LinkParamPrefix = "$link";
        private const string EditParamPrefix = "$edit_";
        private const string LinkBtnIdPrefix = "LinkBtn";
        private const string EditTextPrefix = "edit_";
        private const string TypeParamPrefix = "type";
        private const string FbRewardValue = "fb_reward";

        private readonly IBrowser _browser;
        private readonly IBonusService _bonusService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISettingsSection _settingsSection;
        private readonly IUserInfoHolder _userInfoHolder;

        public InAppMessageManager(IBrowser browser, IBonusService bonusService, IAuthorizationHolder authorizationHolder, 
            IUserInfoHolder userInfoHolder, ISettingsManager settingsManager)
        {
            _browser = browser;
            _bonusService = bonusService;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            // Keys in this section are user ids; an existing key for the current user blocks
            // fb_reward in-apps.
            _settingsSection = settingsManager.GetMainSection("fba");
        }

        public bool InAppCanBeShown(InAppMessageDTO inAppMessage)
        {
            // В случае, если тип инаппа не содержит параметров, то инапп показывается
            if (inAppMessage?.ActionParams == null || inAppMessage.ActionParams.Count == 0) return true;

            // В случае, если не указан кастомный параметр type=fb_reward, то инапп показывается
            var paramFbReward = inAppMessage.ActionParams.FirstOrDefault(p => p.Key == CustomParamPrefix + TypeParamPrefix && p.Value == FbRewardValue);
            if (paramFbReward == null) return true;
            // With no user at all, the social-id check passes and only the stand-alone flag
            // decides; a user with a social id, or whose id is stored in the section, is refused.
            return _authorizationHolder.IsStandAlone
                   && _userInfoHolder.User?.SocialId == null 
                   && (_userInfoHolder.User == null || !_settingsSection.KeyExists(_userInfoHolder.User.UserId));
        }

        public async Task<IDisposable> SetupViewParams(InAppMessageDTO message, Node inAppView)
        {
            // Missing times fall back to epoch zero instead of failing.
            var startTime = TimeUtils.FromEpochTime(message.StartTimeMillisUtc ?? 0);
            var endTime = TimeUtils.FromEpochTime(message.EndTimeMillisUtc ?? 0);

            inAppView.FindByType<TextRendererNode>().DoForEach(t => t.Text = ReplaceDates(t.Text, startTime, endTime));
            inAppView.FindByType<MultilineTextRendererNode>().DoForEach(t => t.Text = ReplaceDates(t.Text, startTime, endTime));

            var disposables = new List<IDisposable>();
            if (message.ActionParams != null)
            {
                foreach (var param in message.ActionParams.Where(par => par.Key.StartsWith(CustomParamPrefix)))
                {
                    var key = param.Key.Substring(CustomParamPrefix.Length);
                    
                    // Substitute fb_reward
                    if (await TryToSetupFbReward(key, param.Value, inAppView)) continue;

                    // Handle $link params
                    if (key.StartsWith(LinkParamPrefix))
                    {
                        // One delegate per parameter is kept so the same instance can be removed
                        // on dispose.
                        Action handler = () => _browser.OpenPage(param.Value);
                        var linkNum = key.Substring(LinkParamPrefix.Length);
                        inAppView.FindAllById<ButtonNode>(LinkBtnIdPrefix + linkNum).DoForEach(b => b.Clicked += handler);
                        // Removal looks the buttons up again by id at dispose time.
                        disposables.Add(new DisposeAction(() =>
                            inAppView.FindAllById<ButtonNode>(LinkBtnIdPrefix + linkNum)
                                .DoForEach(b => b.Clicked -= handler)));
                    }
                    // Handle pulse fields
                    else if (key.StartsWith(EditParamPrefix))
                    {
                        var editId = key.Substring(EditParamPrefix.Length);
                        inAppView.FindAllById<TextRendererEditNode>(EditTextPrefix + editId).DoForEach(t => t.Text = param.Value);
                    }
                    // Replace general params
                    else
                    {
                        // Example: custom_name=Bob turns every {name} in plain and multiline text
                        // nodes into Bob.
                        inAppView.FindByType<TextRendererNode>().DoForEach(t => t.Text = t.Text.Replace("{" + key + "}", param.Value));
                        inAppView.FindByType<MultilineTextRendererNode>().DoForEach(t => t.Text = t.Text.Replace("{" + key + "}", param.Value));
                    }
                }
            }

            // Disposing this unhooks every link handler; with no link params the list is empty and
            // it does nothing.
            return new DisposeAction(() => disposables.DoForEach(d => d.Dispose()));
        }

        /// <summary>
        /// Returns true only after substituting {coins}; false when the pair is not type=fb_reward,
        /// while the social bonus can still be collected, or when there is no compensation or coins
        /// gift. Only the first compensation and its first coins gift are used.
        /// </summary>
        private async Task<bool> TryToSetupFbReward(string key, string value, Node inAppView)
        {
            if (key != TypeParamPrefix || value != FbRewardValue) return false;
            if (_bonusService.IsSocialBonusCanBeCollected()) return false;

            var socialBonusInfo = await _bonusService.GetSocialBonusInfo();
            if (socialBonusInfo?.Compensations == null || socialBonusInfo.Compensations.Count == 0) return false;

            var compensation = socialBonusInfo.Compensations[0];
            var giftCoins = compensation.Gifts?.FirstOrDefault(p => p.CurrencyType == "coins");
            if (giftCoins == null) return false;
            string val = NumberFormatter.Format(giftCoins.Value, 2);
            inAppView.FindByType<TextRendererNode>().DoForEach(t => t.Text = t.Text.Replace("{coins}", val));
            inAppView.FindByType<MultilineTextRendererNode>().DoForEach(t => t.Text = t.Text.Replace("{coins}", val));
            return true;
        }

        public string ReplaceDates(string text, DateTime startTime, DateTime endTime)
        {
            var startDate = FormatDateWithTime(startTime);
            var endDate = FormatDateWithTime(endTime);
            // Reward dates are one, two and three days after the end; an end of March 5 gives
            // March 6, March 7 and March 8.
            var rewardDate = FormatDate(endTime.AddDays(1));
            var reward2Date = FormatDate(endTime.AddDays(2));
            var reward3Date = FormatDate(endTime.AddDays(3));
            return text.Replace("{startDate}", startDate).Replace("{endDate}", endDate).Replace("{rewardDate}", rewardDate).Replace("{reward2Date}", reward2Date).Replace("{reward3Date}", reward3Date);
        }


        private string FormatDateWithTime(DateTime startTime)
        {
            // A fixed en-US culture keeps month names independent of the device locale; "M" yields
            // month and day, e.g. March 6.
            var cultureInfo = new CultureInfo("en-US");
            var startDate = startTime.ToString("M", cultureInfo) + " (" + startTime.ToString("HH:mm", cultureInfo) + " GMT)";
            return startDate;
        }

        private static string FormatDate(DateTime startTime)
        {
            var cultureInfo = new CultureInfo("en-US");
            var startDate = startTime.ToString("M", cultureInfo);
            return startDate;
        }
    }
}
