/*
 * Resets the daily bonus state in the bonus holder. When the mega bonus is enabled, it then
 * fetches mega bonus wheel info and stores it in the holder.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Login.Initialization
{
	public class UpdateMegaBonusInfoOperation : BatchOperationBase
	{
		private readonly IBonusHolder _bonusHolder;
		private readonly IBonusService _bonusService;

		public UpdateMegaBonusInfoOperation(IOperationContext context, IBonusHolder bonusHolder, IBonusService bonusService) : base(context)
		{
			_bonusHolder = bonusHolder;
			_bonusService = bonusService;
		}

		public override string BatchCommandName => "bonus.getDailyBonusWheelInfo";

		public override bool ShouldExecute() => _bonusHolder.MegaBonusEnabled;

		protected override async Task InternalExecute()
		{
			// This runs before the enabled check, so the reset happens even when no wheel info is
			// fetched.
			_bonusHolder.ResetDailyBonus();

			if (_bonusHolder.MegaBonusEnabled)
			{
				Maybe<DailyBonusWheelInfoDTO> megaBonusRequest = await _bonusService.GetMegaBonusWheelInfo().ConfigureAwait(false);
				megaBonusRequest.Do(r =>
				{
					// A null value reaching the callback leaves the holder without new mega bonus
					// info after the reset above.
					if (r != null)
					{
						_bonusHolder.SetMegaBonusInfo(r);
					}
				});
			}
		}
	}
}
