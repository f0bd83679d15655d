/*
 * Runs the privacy consent popup. Mode and Consents must be set before initialization reads them,
 * and PrivacyPolicyOperation.OnCreated does this. Initialization wires the four view buttons,
 * fetches device info to choose a platform hint, and sets up the view from the mode, the consent
 * types and the app-tracking status. Outside View mode it also reports the listed consent types to
 * the privacy service. OK, and close in New or ApproveWithClose mode, complete the operation with
 * every listed consent marked Accepted. Close in View mode completes with null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Privacy.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Privacy.UI
{
    public class PrivacyController : OperationControllerBase<PrivacyPolicyOperation, PrivacyPopup>
    {
        private readonly IClientProperties _clientProperties;
        private readonly IBrowser _browser;
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private readonly IPrivacyService _privacyService;
        private readonly IAppTrackingService _appTrackingService;

        /// <summary>
        /// Mode selects which view state is set up and what the close button does.
        /// </summary>
        public PrivacyPopupMode Mode { get; set; }

        /// <summary>
        /// Only the Type of each entry is read. Any incoming State is dropped and replaced by
        /// Accepted when the operation completes.
        /// </summary>
        public List<ConsentInfo> Consents { get; set; }

        public PrivacyController(PrivacyPopup view,
            PrivacyPolicyOperation operation,
            IClientProperties clientProperties,
            IBrowser browser,
            ISettingsManager settingsManager,
            IDeviceInfoProvider deviceInfoProvider,
            IPrivacyService privacyService,
            IAppTrackingService appTrackingService) : base(view, operation)
        {
            _clientProperties = clientProperties;
            _browser = browser;
            _deviceInfoProvider = deviceInfoProvider;
            _privacyService = privacyService;
            _appTrackingService = appTrackingService;
        }

        protected override async Task OnInitializeAsync()
        {
            base.OnInitialize();

            this.SetupEventHandler(act => View.OkBtnClicked += act, act => View.OkBtnClicked -= act, OkClicked);
            this.SetupEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
            this.SetupActionEventHandler(act => View.PrivacyLinkBtnClicked += act, act => View.PrivacyLinkBtnClicked -= act, InfoClicked);
            this.SetupActionEventHandler(act => View.TermsLinkBtnClicked += act, act => View.TermsLinkBtnClicked -= act, Terms_Clicked);

            // Because of ConfigureAwait(false), the view calls after this await may run off the
            // original context. PrivacyPopup.SetupState marshals its node work to the game context
            // itself.
            DeviceAuthorizationInfo deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            // For example, "amazon" becomes "android", and any unlisted platform becomes "ios".
            var platformHint = GetPlatformHint(deviceInfo.Platform);
            // Only AUTHORIZED counts here. Any other status makes the popup show the restricted
            // marks instead of the consent sections.
            var appTrackingAuthorized = _appTrackingService.CurrentStatus == AppTrackingResultEnum.AUTHORIZED;

            // View mode shows all three sections whatever Consents holds, and reports nothing as
            // seen.
            if (Mode == PrivacyPopupMode.View)
            {
                View.SetupState(platformHint, true, true, true, appTrackingAuthorized);
                View.Root_lobby_Sync(true);
            }
            else
            {
                // Each flag is true when any consent of that type is listed. For example,
                // [DeviceInfo, Email] gives true, false, true.
                View.SetupState(platformHint, Consents.Any(ci => ci.Type == ConsentType.DeviceInfo), Consents.Any(ci => ci.Type == ConsentType.Facebook), Consents.Any(ci => ci.Type == ConsentType.Email), appTrackingAuthorized);
                // Only Approve switches the root to the default state. New and ApproveWithClose
                // leave the root state unchanged.
                if (Mode == PrivacyPopupMode.Approve)
                    View.Root_default_Sync();

                // The listed types are reported as seen only after the view has been set up.
                await _privacyService.SawConsents(Consents.Select(ci => ci.Type).ToArray()).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Maps platform names onto the three keys in PrivacyPopup's platform table. Any other
        /// value, including null, falls through to "ios".
        /// </summary>
        private string GetPlatformHint(string platform)
        {
            switch (platform)
            {
                case "uwp":
                case "wp":
                    return "uwp";
                case "amazon":
                case "android":
                    return "android";
                default: return "ios";
            }
        }

        public async Task CloseClicked()
        {
            // Close does nothing in Approve mode. In New and ApproveWithClose it first requires
            // the confirmation popup, and then it accepts every consent rather than declining.
            if (Mode == PrivacyPopupMode.New || Mode == PrivacyPopupMode.ApproveWithClose)
            {
                // This suspends until ConfirmationController completes the child operation from
                // its accept button.
                await Operation.Context.StartChildOperation<ConfirmationOperation>().ConfigureAwait(false);
                List<ConsentInfo> result = Consents.Select(ci => new ConsentInfo(ConsentState.Accepted, ci.Type)).ToList();
                Operation.Complete(result);
            }
            else if (Mode == PrivacyPopupMode.View)
            {
                // View mode has nothing to approve, so the result is null instead of a list.
                Operation.Complete(null);
            }
        }

        private void InfoClicked()
        {
            // The URL comes from a client property, with the shown address as the fallback.
            string privacyPolicy = _clientProperties.Get("support.policy", "http://slotsapp.example/privacy-policy/");
            _browser.OpenPage(privacyPolicy);
        }

        private void Terms_Clicked()
        {
            string termsUrl = _clientProperties.Get("support.terms", "http://slotsapp.example/terms-of-service/");
            _browser.OpenPage(termsUrl);
        }

        private async Task OkClicked()
        {
            // OK accepts every listed consent in any mode, exactly as the close path does.
            List<ConsentInfo> result = Consents.Select(ci => new ConsentInfo(ConsentState.Accepted, ci.Type)).ToList();
            Operation.Complete(result);
        }
    }
}
