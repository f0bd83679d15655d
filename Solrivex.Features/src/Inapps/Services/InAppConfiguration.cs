/*
 * Maps an in-app message's action string to the handler type that runs it and answers where the
 * message may appear. Two fixed tables cover built-in actions. Anything else falls back to action
 * configurations, whose types come from InAppConfig and are resolved from the Autofac scope on
 * first use and then cached. For handler lookup and for opening on top of the inbox, the fixed
 * table wins over a configuration with the same action name. The campaign and inbox visibility
 * checks consult configurations only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Features.ContinuesPurchase.Inapps;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.MegaBonus.Inapps;
using Solrivex.Features.PiggyBank.Inapps;
using Solrivex.Features.ShareSheet.InApps;
using Solrivex.Features.Vip.Inapps;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public class InAppConfiguration : IInAppConfiguration
    {
        private readonly InAppConfig _inAppConfig;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly object _syncLock = new object();
        /// <summary>
        /// Built-in action handlers; several actions share one handler type, such as open_payment,
        /// open_booster and open_subscription.
        /// </summary>
        private readonly Dictionary<string, Type> _handlerTypes = new Dictionary<string, Type>()
        {
            {"open_browser", typeof(OpenBrowserAction)},
            {"inapp_ad", typeof(OpenBrowserInAppRewardAction)},
            {"open_attribution_page", typeof(OpenAttributionPageAction)},
            {"open_payment", typeof(OpenPaymentsAction)},
            {"open_booster", typeof(OpenPaymentsAction)},
            {"open_subscription", typeof(OpenPaymentsAction)},
            {"open_store", typeof(OpenStoreAction)},
            {"open_machine", typeof(OpenMachineAction)},
            {"open_challenge", typeof(Features.Challenges.Actions.ChallengeAction)},
            {"open_gift", typeof(OpenGiftAction)},
            {"open_share_sheet", typeof(ShareSheetInAppAction)},
            {"share_video", typeof(ShareVideoAction)},
            {"continuous_purchase", typeof(ContinuesPurchaseAction)},
            {"vip_screen", typeof(VipScreenInappAction)},
            {"open_contests", typeof(OpenContestsAction)},
            {"open_high_roller_room", typeof(Features.HighRollerRoom.Actions.OpenHighRollerRoomInappAction)},
            {"open_gift_feed", typeof(OpenGiftFeedAction)},
            {"open_send_gifts", typeof(OpenSendGiftsAction)},
            {"open_inbox", typeof(OpenInboxInAppAction)},
            {"open_megabonus", typeof(MegaBonusInappAction)},
            {"open_piggy_bank", typeof(OpenPiggyBankAction)},
            {"open_profile", typeof(OpenProfileAction)}
        };

        /// <summary>
        /// OpenOnTopOfInbox checks only the keys of this table and answers true for any of them. An
        /// action absent here, such as open_inbox or open_profile, depends on a matching
        /// configuration.
        /// </summary>
        private readonly Dictionary<string, Type> _handlerTypesToOpenOnTop = new Dictionary<string, Type>()
        {
            {"open_browser", typeof(OpenBrowserAction)},
            {"inapp_ad", typeof(OpenBrowserInAppRewardAction)},
            {"open_attribution_page", typeof(OpenAttributionPageAction)},
            {"open_payment", typeof(OpenPaymentsAction)},
            {"open_subscription", typeof(OpenPaymentsAction)},
            {"open_booster", typeof(OpenPaymentsAction)},
            {"open_store", typeof(OpenStoreAction)},
            {"open_gift", typeof(OpenGiftAction)},
            {"share_video", typeof(ShareVideoAction)},
            {"continuous_purchase", typeof(Features.ContinuesPurchase.Actions.ContinuesPurchaseAction)},
            {"vip_screen", typeof(VipScreenInappAction)},
            {"open_megabonus", typeof(MegaBonusInappAction)},
            {"open_piggy_bank", typeof(OpenPiggyBankAction)},
        };

        /// <summary>
        /// Null until first needed; GetActionConfigurations fills it once under _syncLock.
        /// </summary>
        private List<IInAppActionConfiguration> _actionConfigurations = null;

        public InAppConfiguration(InAppConfig inAppConfig, ILifetimeScope lifetimeScope)
        {
            _inAppConfig = inAppConfig;
            _lifetimeScope = lifetimeScope;
        }

        private List<IInAppActionConfiguration> GetActionConfigurations()
        {
            // The lock makes concurrent first callers resolve the configurations only once. If
            // resolution throws, the field stays null and the next call tries again.
            lock (_syncLock)
            {
                if (_actionConfigurations == null)
                {
                    _actionConfigurations = InitActionConfigurations();
                }

                return _actionConfigurations;
            }
        }

        private List<IInAppActionConfiguration> InitActionConfigurations()
        {
            // Each listed type is resolved in order from the lifetime scope. Each must implement
            // IInAppActionConfiguration, otherwise the Cast throws while the list is built.
            return _inAppConfig.ActionConfigurations.Select(type => _lifetimeScope.Resolve(type))
                .Cast<IInAppActionConfiguration>().ToList();
        }

        public Type GetHandlerType(InAppMessageDTO inAppMessage)
        {
            // Action must not be null, because it is used as a dictionary key and a null key
            // throws.
            if (_handlerTypes.ContainsKey(inAppMessage.Action))
            {
                return _handlerTypes[inAppMessage.Action];
            }

            IInAppActionConfiguration handler =
                GetActionConfigurations().FirstOrDefault(config => config.InAppType == inAppMessage.Action);
            return handler != null ? handler.HandlerType : null;
        }

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            IInAppActionConfiguration config =
                GetActionConfigurations().FirstOrDefault(c => c.InAppType == inAppMessage.Action);
            // With no matching configuration the message is shown in campaigns; the built-in table
            // is not consulted here.
            if (config == null)
            {
                return true;
            }

            return config.NeedShowInCampaign(inAppMessage);
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            IInAppActionConfiguration config =
                GetActionConfigurations().FirstOrDefault(c => c.InAppType == inAppMessage.Action);
            // Same default as for campaigns: with no configuration the message appears in the
            // inbox.
            if (config == null)
            {
                return true;
            }

            return config.NeedShowInInbox(inAppMessage);
        }

        public bool OpenOnTopOfInbox(InAppMessageDTO inAppMessage)
        {
            if (_handlerTypesToOpenOnTop.ContainsKey(inAppMessage.Action))
            {
                return true;
            }

            IInAppActionConfiguration config =
                GetActionConfigurations().FirstOrDefault(c => c.InAppType == inAppMessage.Action);
            // With neither a table entry nor a configuration, the message does not open on top of
            // the inbox.
            return config != null ? config.OpenOnTopOfInbox : false;
        }
    }
}
