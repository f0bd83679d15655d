/*
 * Popup operation that hosts the lotto controller. It hands the bonus info to the controller as
 * they are created and picks the back-key behaviour by stage. In the free stage, back closes the
 * popup unless the view is blocking events during a draw. After the free draw, back starts the
 * purchase suggestion instead. Finishing shows the inbox button when top buttons exist.
 */
using Facebook.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Levelup.Dto;
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    [SuspendAll]
    public class LevelUpChallengeLottoOperation : PopupOperation<LevelUpChallengeLottoController, LevelUpChallengeLottoView, VoidType>, IEventHandlerOperation
    {
        private LevelUpBonusInfoDTO _bonusInfo;

        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly IAppState _appState;
        private readonly ITopButtonsProvider _topButtonsProvider;

        public LevelUpChallengeLottoOperation(
          LevelUpBonusInfoDTO bonusInfo
        , IOperationContext context
        , IControllerFactory controllerFactory
        , ILevelUpChallengeManager levelUpChallengeManager
        , IAppState appState
        , ITopButtonsProvider topButtonsProvider) :
            base(context, controllerFactory)
        {
            _bonusInfo = bonusInfo;
            _levelUpChallengeManager = levelUpChallengeManager;
            _appState = appState;
            _topButtonsProvider = topButtonsProvider;
        }

        protected override void InitControllerAndView(out LevelUpChallengeLottoController controller, out LevelUpChallengeLottoView view)
        {
            base.InitControllerAndView(out controller, out view);
            // Not awaited. The controller stores _bonusInfo synchronously before its first await,
            // so the field is set when this call returns.
            controller.SetupBonusInfo(_bonusInfo).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns true on every path, including when the operation is already completed or nothing
        /// is done.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                if (Controller.IsFreeBonus)
                {
                    // A free draw in progress sets BlockEvents, so back is ignored until it ends.
                    if (!Controller.View.BlockEvents)
                    {
                        Complete(VoidType.Value);
                    }
                }
                else
                {
                    Controller.SuggestPurchase().ConfigureAwait(false);
                }
            }

            return true;
        }

        protected override async Task FinishExecution()
        {
            _topButtonsProvider.TopButtons?.DisplayInbox();

            await base.FinishExecution();
        }

        /// <summary>
        /// Accepts any operation event and does nothing with it.
        /// </summary>
        public Task HandleEvent(OperationEvents evt) => Task.FromResult(VoidType.Value);
    }
}
