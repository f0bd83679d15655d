/*
 * Controls the subscription info popup. OnInitializeAsync wires the close, plan, terms and policy
 * buttons, then awaits device info. It then passes the platform, the chosen type, both plan prices
 * and the subscription info to the view. The plan buttons switch the displayed plan, and terms and
 * policy open pages whose addresses come from client properties.
 */
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Shop.Services;
using Pulse.Scene;


namespace Solrivex.Features.Shop.UI
{
	public class SubscriptionInfoPopupController : OperationControllerBase<SubscriptionInfoPopupOperation, SubscriptionInfoPopupView>
	{
		private readonly ISubscriptionManager _subscriptionManager;
		private readonly IDeviceInfoProvider _deviceInfoProvider;
		private readonly IClientProperties _clientProperties;
		private readonly IBrowser _browser;
	    /// <summary>
	    /// Set by SetupType, which the operation calls in OnCreated. OnInitializeAsync reads it, so
	    /// until SetupType runs it holds the enum's default value.
	    /// </summary>
	    private SubscriptionType _type;

		public SubscriptionInfoPopupController(SubscriptionInfoPopupView view, SubscriptionInfoPopupOperation operation, ISubscriptionManager subscriptionManager, IDeviceInfoProvider deviceInfoProvider, IClientProperties clientProperties, IBrowser browser) : base(view, operation)
		{
			_subscriptionManager = subscriptionManager;
			_deviceInfoProvider = deviceInfoProvider;
			_clientProperties = clientProperties;
			_browser = browser;
		}

		protected override async Task OnInitializeAsync()
		{
			SetupActionEventHandler(action => View.ClosePopupBtnClicked += action, action => View.ClosePopupBtnClicked -= action, CloseClicked);
			SetupActionEventHandler(action => View.PremiumBtnClicked += action, action => View.PremiumBtnClicked -= action, PremiumClicked);
			SetupActionEventHandler(action => View.StandardBtnClicked += action, action => View.StandardBtnClicked -= action, StandardClicked);
			SetupActionEventHandler(action => View.TermsBtnClicked += action, action => View.TermsBtnClicked -= action, TermsClicked);
			SetupActionEventHandler(action => View.PolicyBtnClicked += action, action => View.PolicyBtnClicked -= action, PolicyClicked);
			// The handlers are registered before this await, so they are already in place while
			// device info is still loading.
			var info = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);

			var standardPrice = _subscriptionManager.GetSubscriptionOption(SubscriptionType.Basic).Price;
			var premiumPrice = _subscriptionManager.GetSubscriptionOption(SubscriptionType.Prime).Price;
			// info.Platform decides whether the view shows its iOS or its Android state for the
			// chosen type.
			View.Setup(info.Platform, _type, standardPrice, premiumPrice, _subscriptionManager.Info);
		}

		private void TermsClicked()
		{
			// The empty default means a missing property opens nothing. Blank or whitespace-only
			// values are skipped as well.
			var path = _clientProperties.Get("support.terms", "");
			if (!string.IsNullOrWhiteSpace(path))
			{
				_browser.OpenPage(path);
			}
		}

		private void PolicyClicked()
		{
			// Same rule as terms: only a non-blank configured address is opened.
			var path = _clientProperties.Get("support.policy", "");
			if (!string.IsNullOrWhiteSpace(path))
			{
				_browser.OpenPage(path);
			}
		}

		private void StandardClicked()
		{
			// Switches the view to the Basic plan. The view reuses the platform stored during
			// Setup to pick the state.
			View.SetupStandard(_subscriptionManager.Info, _subscriptionManager.GetSubscriptionOption(SubscriptionType.Basic).Price);
		}

		private void PremiumClicked()
		{
			// Same as StandardClicked, but for the Prime plan.
			View.SetupPremium(_subscriptionManager.Info, _subscriptionManager.GetSubscriptionOption(SubscriptionType.Prime).Price);
		}

		private void CloseClicked()
		{
			Operation.Complete(VoidType.Value);
		}

		public void SetupType(SubscriptionType type)
		{
			_type = type;
		}
	}
}
