/*
 * Fetches experience booster info from the bonus service and passes it to the booster info holder,
 * but only while the holder reports the booster as enabled.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.DoubleXP;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Login.Initialization
{
	public class UpdateXpBoosterInfoOperation : BatchOperationBase
	{
		private readonly IBonusService _bonusService;
		private readonly XpBoosterInfoHolder _xpBoosterInfoHolder;

		public UpdateXpBoosterInfoOperation(IOperationContext context, IBonusService bonusService, XpBoosterInfoHolder xpBoosterInfoHolder) : base(context)
		{
			_bonusService = bonusService;
			_xpBoosterInfoHolder = xpBoosterInfoHolder;
		}

		public override string BatchCommandName => "bonus.getExperienceBoosterInfo";

		public override bool ShouldExecute() => _xpBoosterInfoHolder.XpBoosterEnabled;

		protected override async Task InternalExecute()
		{
			// This method skips the fetch on its own when the booster is disabled, whatever
			// ShouldExecute returned earlier.
			if (_xpBoosterInfoHolder.XpBoosterEnabled)
			{
				XpBoosterInfo boosterInfo = await _bonusService.GetExperienceBoosterInfo().ConfigureAwait(false);
				// A null result leaves the holder's current booster info untouched.
				if (boosterInfo != null)
				{
					_xpBoosterInfoHolder.UpdateBoosterInfo(boosterInfo);
				}
			}
		}
	}
}
