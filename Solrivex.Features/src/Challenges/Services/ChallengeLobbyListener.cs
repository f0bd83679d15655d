/*
 * Watches API traffic and tells the challenge manager whenever a request that can change challenge
 * progress completes. The request pipeline first asks Filter whether a call qualifies. For calls
 * that qualify, OnRequest only signals the manager and passes none of the request or response data
 * on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Bonus;
using Solrivex.Network.Api.Gift;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.Challenges.Services
{
	public class ChallengeLobbyListener : IRequestListener, IRequestNotifier
	{
		private readonly IChallengeManager _challengeManager;
		private readonly bool _requestProfgressOnSpin;

		public ChallengeLobbyListener(IChallengeManager challengeManager, bool requestProfgressOnSpin)
		{
			_challengeManager = challengeManager;
			_requestProfgressOnSpin = requestProfgressOnSpin;

			Filter = new LambdaFilter(FilterLobbyRequests);
		}

		/// <summary>
		/// A call matches if its service is the bonus or gift API, whatever the request, or if its
		/// request type is in the set, whatever the service. The sets are rebuilt on each call.
		/// </summary>
		private bool FilterLobbyRequests(BaseApiService service, ServiceAddress address, Type request, Type response)
		{
			var services = new HashSet<Type>
			{
				typeof(BonusApiService),
				typeof(GiftApiService)
			};

			var requests = new HashSet<Type>
			{
				typeof(BonusPickRequest),
				typeof(ScatterPickRequest),
				typeof(StartMachineRequest),
				typeof(FinishPurchaseRequest)
			};

			// Spin requests count only when the constructor flag is set.
			if (_requestProfgressOnSpin)
			{
				requests.Add(typeof(SpinRequest));
			}

			return services.Contains(service.GetType()) || requests.Contains(request);
		}

		public Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address, TRequest request, TResponse response)
		{
			_challengeManager.OnLobbyRequest();
			// Completes at once, so the caller is not held up by the notification.
			return Task.FromResult(VoidType.Value);
		}

		public IRequestFilter Filter { get; private set; }
	}
}
