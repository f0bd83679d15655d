/*
 * Shares the in-app's "url" parameter through the Facebook share dialog, logging the user in first
 * if needed. InnerExecute calls EnsureUserLoggedIn, which treats a null session or an empty access
 * token as logged out and then tries to log in. Only after a usable session does it read the url
 * and open the dialog. A failed login or a missing url ends the action quietly.
 */
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Inapp.Dto;
using System;
using System.Threading.Tasks;
using static Solrivex.Features.Inapps.UI.InAppMessageExtension;

namespace Solrivex.Features.Inapps.Actions
{
    public class ShareVideoAction : InAppHandlerAction
    {
        private const string UrlKey = "url";
        private const string MessageKey = "message";

        private readonly IFacebookApi _facebookApi;
        private readonly IToastShower _toastShower;

        public ShareVideoAction(InAppMessageDTO inapp,
                                FlowActionDescription parentActionDescription,
                                IAnalyticsService analytics,
                                IFacebookApi facebookApi,
                                IToastShower toastShower)
            : base(inapp, parentActionDescription, analytics)
        {
            _facebookApi = facebookApi;
            _toastShower = toastShower;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // A false result stops the action before any parameters are read.
            var loggedIn = await EnsureUserLoggedIn().ConfigureAwait(false);

            if (!loggedIn)
            {
                return;
            }

            var parameters = InApp.ExtractParameters();

            // Without a "url" parameter, no dialog is opened.
            if (!parameters.ContainsKey(UrlKey))
            {
                return;
            }

            var url = parameters[UrlKey];
            await _facebookApi.ShareWithDialog(url).ConfigureAwait(false);
        }

        private async Task<bool> EnsureUserLoggedIn()
        {
            var facebookSession = _facebookApi.GetFacebookSession();

            // Login is attempted only when there is no session or its token is null or empty.
            if (IsSessionEmpty(facebookSession))
            {
                try
                {
                    await _facebookApi.Login().ConfigureAwait(false);
                    // The session is read again after Login, because the earlier reference was the
                    // empty one.
                    facebookSession = _facebookApi.GetFacebookSession();

                    if (IsSessionEmpty(facebookSession))
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Any login exception becomes false, so the action ends without throwing.
                    return false;
                }
            }

            return true;
        }

        private static bool IsSessionEmpty(IFacebookSession facebookSession)
        {
            // Null session and null-or-empty token are both treated as not logged in.
            return facebookSession == null || string.IsNullOrEmpty(facebookSession.AccessToken);
        }
    }
}
