/*
 * Fetches the current biggest-win data from the slots API with the session token, stores it in
 * State and raises WinsUpdated so listeners can re-read it. When the feature property is off,
 * State is cleared to null and the event still fires. No-internet, server and parse failures are
 * logged and swallowed, and State keeps its previous value with no event raised.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using MetroLog;
using Request = Solrivex.Network.Api.Common.Dto.BaseRequest;

namespace Solrivex.Features.BiggestWins.Services
{
	public class BiggestWinsService : IBiggestWinsService
	{
		/// <summary>
		/// Starts with an empty handler so the event can be raised without a null check.
		/// </summary>
		public event Action WinsUpdated = () => { };

		private readonly SlotsApiService _slotsApiService;
		private readonly IClientProperties _clientProperties;
		private readonly ISessionHolder _sessionHolder;

		private static readonly ILogger Log =
			LogManagerFactory.DefaultLogManager.GetLogger<BiggestWinsService>();

		public BiggestWinsService(
			SlotsApiService slotsApiService,
			IClientProperties clientProperties,
			ISessionHolder sessionHolder)
		{
			_slotsApiService = slotsApiService;
			_clientProperties = clientProperties;
			_sessionHolder = sessionHolder;
		}

		public async Task Init()
		{
			try
			{
				if (Enabled)
				{
					// ConfigureAwait(false) means the rest of Init, including the WinsUpdated
					// call, may run on a thread-pool thread rather than the caller's context.
					var state = await _slotsApiService.GetBiggestWin(new Request {Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
					State = state;
					WinsUpdated();
				}
				else
				{
					State = null;
					WinsUpdated();
				}
			}
			catch (NoInternetException)
			{
				Log.Warn("NoInternetException in BiggestWinService");
			}
			catch (ServerException e)
			{
				Log.Error("ServerError in BiggestWinService", e);
			}
			catch (ParseException e)
			{
				Log.Error("ServerError in BiggestWinService", e);
			}
		}

		public BiggestWinInfoResponse State { get; private set; }
		public bool Enabled => _clientProperties.Get("features.biggestWins.enabled", true);
	}
}
