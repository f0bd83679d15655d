/*
 * Runs the wider part of login initialization: it builds a list of child operations, starts them
 * all together and advances the splash screen as each one finishes. The list holds 22 fixed
 * operations, two more for users past their first login, and the operations each registered
 * feature declares. Each child runs through ExecuteSafe, which wraps it for server, parse,
 * no-internet and Facebook exceptions. The same list also receives batch request updates through
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.BuzzerBooster;
using Solrivex.Features.Competitions.Initialization;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Contests.Initialization;
using Solrivex.Features.DailyDraw.Initialization;
using Solrivex.Features.FbInvitationReward.Initialization;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HighRollerRoom.Initialization;
using Solrivex.Features.HourlyBonus.Initialization;
using Solrivex.Features.IndicatorsPositions.Initialization;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.LevelUpChallenge.Initialization;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Features.Profile.Services;
using Solrivex.Features.Shop.Initialziation;
using Solrivex.Features.UplayedFeatures;
using Solrivex.Features.VideoAds.Initialization;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.Login.Initialization
{
	public class InitializeOperation : CompositeBatchSupportOperation
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InitializeOperation");
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly ISplashManager _splashManager;
		private readonly IFeatureFactory _featureFactory;

		public InitializeOperation(IOperationContext context, IAuthorizationHolder authorizationHolder, ISplashManager splashManager, IFeatureFactory featureFactory) : base(context)
		{
			_authorizationHolder = authorizationHolder;
			_splashManager = splashManager;
			_featureFactory = featureFactory;
		}

		/// <summary>
		/// Step is reached only when the wrapped chain completes without throwing.
		/// ConfigureAwait(true) resumes on the captured context, if there is one, before Step is
		/// called.
		/// </summary>
		private async Task ExecuteSafe(Func<Task> task)
		{
			await task
				.Wrap(TaskWrappers.IgnoreException<ServerException>)
				.Wrap(TaskWrappers.IgnoreException<ParseException>)
				.Wrap(TaskWrappers.IgnoreException<NoInternetException>)
				.Wrap(TaskWrappers.IgnoreException<Facebook.Common.Exceptions.FacebookException>)
			.Do().ConfigureAwait(true);

			_splashManager.Step();
		}

		protected override List<IOperation> InitOperations()
		{
			// This order is the order in which the children are started and the order batch
			// updates visit them. The children then run concurrently, not one after another.
			var result = new List<IOperation>
			{
				Context.InitOperation<InitIndicatorsPositionsOperation>(),
				Context.InitOperation<InitCompetitionsOperation>(),
				Context.InitOperation<InitInAppsOperation>(),
				Context.InitOperation<InitHourlyBonusOperation>(),
				Context.InitOperation<InitPiggyBankOperation>(),
				Context.InitOperation<InitContestsOperation>(),
				Context.InitOperation<InitPersonalOffersSafeOperation>(),
				Context.InitOperation<InitCampaignOperation>(),
				Context.InitOperation<Solrivex.Features.Banners.Initialization.InitBannersOperation>(),
				Context.InitOperation<InitDailyDrawOperation>(),
				Context.InitOperation<UpdateXpBoosterInfoOperation>(),
				Context.InitOperation<InitShopGiftOperation>(),
				Context.InitOperation<InitCompensationsOperation>(),
				Context.InitOperation<UpdateUnplayedFeaturesOperation>(),
				Context.InitOperation<PrepareFbInvitationRewardBatchOperation>(),
				Context.InitOperation<InitSettingsOperation>(),
				Context.InitOperation<InitHighRollerOperation>(),
				Context.InitOperation<UpdateBuzzerBoosterOperation>(),
				Context.InitOperation<InitAvatarsHolderOperation>(),
				Context.InitOperation<InitLevelUpChallengeOperation>(),
				Context.InitOperation<WaitDownloadableResourcesOperation>(),
				Context.InitOperation<InitFriendsOperation>()
			};

			// Mega bonus info and ads are added only when the authorization holder reports that
			// this is not the first login.
			if (!_authorizationHolder.IsFirstLogin)
			{
				result.Add(Context.InitOperation<UpdateMegaBonusInfoOperation>());
				result.Add(Context.InitOperation<InitAdsOperation>());
			}

			// Example: a returning user with one feature that sets InitOperationType and lists two
			// InitOperationTypes gets 22 + 2 + 1 + 2 = 27 child operations, so up to 27 splash
			// steps.
			foreach (IFeature feature in _featureFactory.GetFeatures())
			{
				Type operation = feature.InitOperationType;
				// InitOperationTypes is enumerated without a null check, so a feature has to
				// return a collection, which may be empty.
				if (operation != null)
				{
					result.Add(Context.InitOperationByType(operation));
				}
				result.AddRange(feature.InitOperationTypes.Select(p => Context.InitOperationByType(p)));
			}
			return result;
		}

		/// <summary>
		/// Task.WhenAll starts every child's ExecuteSafe and faults after all of them finish if any
		/// ExecuteSafe call faulted.
		/// </summary>
		protected override Task InternalExecute() => Task.WhenAll(GetOperations().Select(operation => ExecuteSafe(() => Context.StartOperation(operation))));
	}
}
