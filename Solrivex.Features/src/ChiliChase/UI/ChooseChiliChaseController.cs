/*
 * Runs the popup where the player picks a Mild, Medium or Hot chili challenge. OnInitialize logs
 * the display, fills prize labels from the service config, sets up the three compensation slots,
 * and wires the view's buttons. Each choice, and the real close button, goes through StartChili,
 * which shows a spinner, logs the choice, asks the service to start a challenge and completes the
 * operation. A missing config completes the operation at once, before any button is wired.
 */
using Solrivex.Common.Controllers;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Features.ChiliChase.Services;
using Pulse;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.ChiliChase.UI
{
	public class ChooseChiliChaseController : OperationControllerBase<ChooseChiliChaseOperation, ChooseChiliChaseView>
	{
		private readonly IChiliChaseService _chiliChaseService;
	    private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
		private readonly Common.MarketingResources.IDefaultSceneLoaderConfiguration _defaultSceneLoader;
		private readonly Common.BundleItems.IBundleItemParameterHelper _parameterHelper;
		private readonly FeatureSystem.IFeatureFactory _featureFactory;

		public ChooseChiliChaseController(ChooseChiliChaseView view, ChooseChiliChaseOperation operation,
			IChiliChaseService chiliChaseService,
			ClientEvents.IChiliChaseClientEvents chiliChaseClientEvents,
			Common.MarketingResources.IDefaultSceneLoaderConfiguration defaultSceneLoader,
			Common.BundleItems.IBundleItemParameterHelper parameterHelper,
			FeatureSystem.IFeatureFactory featureFactory)
			: base(view, operation)
		{
			_chiliChaseService = chiliChaseService;
			_chiliChaseClientEvents = chiliChaseClientEvents;
			_defaultSceneLoader = defaultSceneLoader;
			_parameterHelper = parameterHelper;
			_featureFactory = featureFactory;
		}

		protected override void OnInitialize()
		{
			// Displayed is logged before the config check, so a missing config logs Displayed and
			// then Closed.
			_chiliChaseClientEvents.StartPopup(StartChiliEventValue.Displayed);

			var config = _chiliChaseService.Config;
			// With no config there are no prizes to show, so the popup closes itself and skips all
			// handler setup.
			if (config == null)
			{
				_chiliChaseClientEvents.StartPopup(StartChiliEventValue.Closed);
				Operation.Complete(VoidType.Value);
				return;
			}

			// Argument order must match View.Setup's (mild, medium, hot) parameters.
			View.Setup(config.GetPrize(ChiliChallengeType.Mild),
				config.GetPrize(ChiliChallengeType.Medium),
				config.GetPrize(ChiliChallengeType.Hot));

			SetupCompensation(_chiliChaseService.State.RewardCompensation);

			// The fake close button only logs a TryClose attempt through FakeCloseClicked; it
			// neither starts a challenge nor completes the operation.
			SetupActionEventHandler(
				act => View.fakeCloseBtnClicked += act,
				act => View.fakeCloseBtnClicked -= act,
				FakeCloseClicked);
			SetupEventHandler(
				act => View.CloseBtnClicked += act,
				act => View.CloseBtnClicked -= act,
				CloseBtnClicked);
			SetupEventHandler(
				act => View.ChooseBtnHotClicked += act,
				act => View.ChooseBtnHotClicked -= act,
				HotClicked);
			SetupEventHandler(
				act => View.ChooseBtnMediumClicked += act,
				act => View.ChooseBtnMediumClicked -= act,
				MediumClicked);
			SetupEventHandler(
				act => View.ChooseBtnMildClicked += act,
				act => View.ChooseBtnMildClicked -= act,
				MildClicked);
		}
		
		/// <summary>
		/// Shows the first compensation gift in all three win slots, or switches the slots to their
		/// regular look. Each slot gets its own loaded item view, so three loads are needed. Only
		/// Gifts[0] is used; further gifts are ignored. If the list is null or empty, or any of the
		/// three loads returns null, the method falls through to the regular state for all three
		/// slots.
		/// </summary>
		void SetupCompensation(CompensationDTO compensation)
		{
			if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
			{
				var currencyType = compensation.Gifts[0].CurrencyType;
				var item0View = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
				var item1View = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
				var item2View = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
				if (item0View != null && item1View != null && item2View != null)
				{
					item0View.Initialize();
					item1View.Initialize();
					item2View.Initialize();
					// A null gift Value is passed as 0.
					_parameterHelper.SetGeneralCollectibleItem(currencyType, item0View, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value ?? 0);
					_parameterHelper.SetGeneralCollectibleItem(currencyType, item1View, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value ?? 0);
					_parameterHelper.SetGeneralCollectibleItem(currencyType, item2View, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value ?? 0);

					View.Game.Marshal(() =>
					{
						// If any feature lists this currency in DisabledAmountCollectibleType, the
						// count labels are hidden after being filled, leaving only the item icons.
						var featureForCollectible = _featureFactory.GetFeatures().FirstOrDefault(feature => feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(currencyType));
						View.WinController_0boosterCount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
						View.WinController_0boosterHolder.AddChild(item0View);
						View.winController_0_one_booster_Sync(false);
						View.WinController_1boosterCount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
						View.WinController_1boosterHolder.AddChild(item1View);
						View.winController_1_one_booster_Sync(false);
						View.WinController_2boosterCount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
						View.WinController_2boosterHolder.AddChild(item2View);
						View.winController_2_one_booster_Sync(false);
						if(featureForCollectible != null)
						{
							View.WinController_0boosterCount.Hidden = true;
							View.WinController_1boosterCount.Hidden = true;
							View.WinController_2boosterCount.Hidden = true;
						}
					});
					// Returning here keeps the regular-state calls below from overriding the
					// booster slots.
					return;
				}
			}
			View.winController_0_regular_Sync(true);
			View.winController_1_regular_Sync(true);
			View.winController_2_regular_Sync(true);
		}

		void FakeCloseClicked()
		{
			_chiliChaseClientEvents.StartPopup(StartChiliEventValue.TryClose);
		}

		async Task MildClicked()
		{
			await StartChili(StartChiliEventValue.Mild, ChiliChallengeType.Mild).ConfigureAwait(false);
		}

		async Task MediumClicked()
		{
			await StartChili(StartChiliEventValue.Medium, ChiliChallengeType.Medium).ConfigureAwait(false);
		}

		/// <summary>
		/// The spinner section is disposed when the using block ends, including when an exception
		/// escapes. The choice is logged before the server call, so it is logged even if the start
		/// fails. Only ChallengeAlreadyInProgressException is handled: the service state is
		/// refreshed and the popup still completes; any other exception propagates with the
		/// operation left open.
		/// </summary>
		async Task StartChili(StartChiliEventValue eventValue, ChiliChallengeType chiliType)
		{
			using (Operation.Context.ViewContext.SpinningSection())
			{
				try
				{
				    _chiliChaseClientEvents.StartPopup(eventValue);
					await _chiliChaseService.StartChiliChase(chiliType).ConfigureAwait(false);
					Operation.Complete(VoidType.Value);
				}
				catch (ChallengeAlreadyInProgressException)
				{
					await _chiliChaseService.Refresh().ConfigureAwait(false);
					Operation.Complete(VoidType.Value);
					return;
				}
			}
		}

		async Task HotClicked()
		{
			await StartChili(StartChiliEventValue.Hot, ChiliChallengeType.Hot).ConfigureAwait(false);
		}

        /// <summary>
        /// Closing still goes through StartChili, logging Closed and starting a Medium challenge.
        /// </summary>
        async Task CloseBtnClicked()
        {
            await StartChili(StartChiliEventValue.Closed, ChiliChallengeType.Medium).ConfigureAwait(false);
        }


    }
}
