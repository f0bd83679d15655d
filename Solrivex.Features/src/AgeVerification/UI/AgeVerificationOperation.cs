/*
 * Decides whether to show the age verification popup. Nothing happens when the
 * features.ageVerification.enabled client property is false or missing, or when a nonzero passed
 * verification time is already stored. Otherwise it starts the popup operation and waits for it to
 * finish.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.AgeVerification.UI
{
	public class AgeVerificationOperation : AsyncOperationBase
	{
		private readonly IClientProperties _clientProperties;
		private readonly IStoredProperties _storedProperties;

		public AgeVerificationOperation(
			IOperationContext context,
			IClientProperties clientProperties,
			IStoredProperties storedProperties) : 
			base(context)
		{
			_clientProperties = clientProperties;
			_storedProperties = storedProperties;
		}

		protected override async Task InternalExecute()
		{
			bool ageVerificationEnabled = _clientProperties.Get("features.ageVerification.enabled", false);
			if (!ageVerificationEnabled)
				return;

			if (_storedProperties.GetClientProperty<long>("ageVerification.passedVerificationTime", 0) != 0)
			{
				return;
			}
			
			await Context.StartOperation<AgeVerificationPopupOperation>().ConfigureAwait(false);
		}
	}
}
