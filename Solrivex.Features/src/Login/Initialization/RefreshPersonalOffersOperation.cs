/*
 * Fetches personal offers again and passes them to the offers manager's Refresh, or passes an
 * empty response when the personal offers flag is off. Unlike the login variant, it has no
 * exception handling and starts no resource loading, yet it uses the same batch command name.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;

namespace Solrivex.Features.Login.Initialization
{
	public class RefreshPersonalOffersOperation : BatchOperationBase
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InitPersonalOffersSafeOperation>();

		private readonly IPaymentPageService _paymentPageService;
		private readonly IPersonalOffersManager _personalOffersManager;
		private readonly IClientProperties _clientProperties;

		public RefreshPersonalOffersOperation(IOperationContext context, IPaymentPageService paymentPageService, IPersonalOffersManager personalOffersManager, IClientProperties clientProperties) : base(context)
		{
			_paymentPageService = paymentPageService;
			_personalOffersManager = personalOffersManager;
			_clientProperties = clientProperties;
		}

		public override string BatchCommandName => "payment.listPersonalOffers";

		protected override async Task InternalExecute()
		{
			if (ShouldExecute())
			{
				PersonalOfferResponse response = await _paymentPageService.ListPersonalOffers().ConfigureAwait(false);
				// Refresh gets the response as returned, even if it is null, and any exception
				// from the fetch propagates to the caller.
				_personalOffersManager.Refresh(response);
			}
			else
			{
				// When the flag is off, the manager still gets a Refresh call, with an empty
				// response.
				_personalOffersManager.Refresh(new PersonalOfferResponse());
			}
		}

		public override bool ShouldExecute() => _clientProperties.Get("features.personalOffers.enabled", true);
	}
}
