/*
 * Collects a social coin gift named by the in-app's "token" parameter, then animates the coin
 * balance from the in-app's button position. InnerExecute extracts the parameters and hands them
 * to CollectGift, which makes the server call and handles its outcome. A missing token ends the
 * action silently. A gift that was already collected queues a toast. Any other exception is only
 * logged, so no failure escapes the action.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.Inapps.Actions
{
    public class OpenGiftAction : InAppHandlerAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<OpenGiftAction>();

        private readonly IInAppViewBase _inappView;
        private readonly IGiftService _giftService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IToastShower _toastShower;

        public OpenGiftAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IInAppViewBase inappView, IAnalyticsService analytics,
            IGiftService giftService, IBalanceUpdater balanceUpdater, IToastShower toastShower)
            : base(inapp, parentActionDescription, analytics)
        {
            _inappView = inappView;
            _giftService = giftService;
            _balanceUpdater = balanceUpdater;
            _toastShower = toastShower;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            await CollectGift(InApp.ExtractParameters()).ConfigureAwait(false);
        }

        private async Task CollectGift(IDictionary<string, string> pars)
        {
            string token;
            // With no "token" parameter, nothing is requested, animated or shown.
            if (!pars.TryGetValue("token", out token)) return;

            try
            {
                await _giftService.CollectSocialGiftByToken(token, SocialGiftType.SocialCoins).ConfigureAwait(false);
                // The balance animation starts only after the collect call has succeeded, at the
                // in-app button's position.
                _balanceUpdater.ResumeUpdateWithCoin(_inappView.ButtonPosition, Solrivex.Common.Services.CoinType.Spiral);
                // Delays the action's completion by 800 ms after the animation starts.
                await Task.Delay(800).ConfigureAwait(false);
            }
            catch (SocialGiftAlreadyCollectedException)
            {
                // Tells the user that the gift was already taken. The log entry below records the
                // same case.
                _toastShower.QueryToast(new InappCollectedToast());
                Log.Error("Gift already colllected");
            }
            catch (System.Exception e)
            {
                // All other failures are swallowed after logging, so the action still completes
                // normally and nothing is animated.
                Log.Error("Exception during collecting social gift", e);
            }
        }
    }
}
