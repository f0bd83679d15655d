/*
 * Loads personal offers into the offers manager at login, then hands the new list to the resource
 * cache cleanup and starts resource loading for each offer. When the feature flag is off, or when
 * the load path throws, the manager is initialized with an empty response instead. Init is
 * therefore called on the enabled, the disabled and the failing path.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;

namespace Solrivex.Features.Login.Initialization
{
	public class InitPersonalOffersSafeOperation : BatchOperationBase
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InitPersonalOffersSafeOperation>();

		private readonly IPaymentPageService _paymentPageService;
		private readonly IPersonalOffersManager _personalOffersManager;
		private readonly IClientProperties _clientProperties;
		private readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;

		public InitPersonalOffersSafeOperation(IOperationContext context, IPaymentPageService paymentPageService, IPersonalOffersManager personalOffersManager, IClientProperties clientProperties, IPersonalOfferResourceLoader personalOfferResourceLoader) : base(context)
		{
			_paymentPageService = paymentPageService;
			_personalOffersManager = personalOffersManager;
			_clientProperties = clientProperties;
			_personalOfferResourceLoader = personalOfferResourceLoader;
		}

		public override string BatchCommandName => "payment.listPersonalOffers";

		protected override async Task InternalExecute()
		{
			// The same empty response serves both the disabled branch and the failure fallback.
			PersonalOfferResponse empty = new PersonalOfferResponse();
			if (ShouldExecute())
			{
				try
				{
					PersonalOfferResponse response = await _paymentPageService.ListPersonalOffers().ConfigureAwait(false);
					// Init receives the response as returned, even if it is null; the null check
					// below guards only the resource work.
					await _personalOffersManager.Init(response).ConfigureAwait(false);

					if (response?.PersonalOffers != null)
					{
						// CleanupCache is given the new offer list before loading starts for any
						// single offer.
						_personalOfferResourceLoader.CleanupCache(response.PersonalOffers);
						foreach (PersonalOfferDTO offer in response.PersonalOffers)
						{
							_personalOfferResourceLoader.StartLoadingResource(offer);
						}
					}
				}
				catch (Exception e)
				{
					// A failure after the first Init, for example in CleanupCache, makes Init run
					// a second time, this time with the empty response.
					Log.Error("Exception during loading personal offers", e);
					// this is a background task, we don't want this to break our bootstrap code
					await _personalOffersManager.Init(empty).ConfigureAwait(false);
				}
			}
			else
			{
				await _personalOffersManager.Init(empty).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Both the batch framework and InternalExecute use this override, so both follow the same
		/// flag.
		/// </summary>
		public override bool ShouldExecute() => _clientProperties.Get("features.personalOffers.enabled", true);
	}
}
