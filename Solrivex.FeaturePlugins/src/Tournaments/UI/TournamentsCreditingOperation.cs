/*
 * Shows the tournament reward crediting popup for a given TournamentRewardDto. Animation and
 * fogging are handled manually, and the back key is routed to the controller's collect action.
 */
using MetroLog;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Tournament.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
	public class TournamentsCreditingOperation: PopupOperation<TournamentsCreditingController,
		TournamentsCreditingView, VoidType>
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager
			.GetLogger<TournamentsPersonalRewardOperation>();

		protected override bool ManualAnimation => true;
		protected override bool ManualFogging => true;
		public TournamentRewardDto TournamentReward { get; }

		public TournamentsCreditingOperation(TournamentRewardDto tournamentReward,
			IOperationContext context,
			IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
			TournamentReward = tournamentReward;
		}

		public override bool HandleBackKey()
        {
            // Collect is triggered only while the operation is not completed and a controller
            // exists. Its task is not awaited, and failures go to Log.
            if (!IsCompleted)
			    Controller?.CollectClicked().FireAndForget(Log);

            // Returns true in every case, so the back key is treated as handled even after
            // completion.
            return true;
        }
	}
}
