/*
 * Popup operation for skipping the level-up challenge bonus. It creates its controller through the
 * factory and treats the back key like collect. When execution finishes, it postpones the bonus
 * through the manager before the base finish runs.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.ExecutionWrappers;
using System.Threading.Tasks;
using Solrivex.Features.LevelUpChallenge.Services;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    [SuspendGame(false)]
    public class LevelUpChallengeSkipPopupOperation : PopupOperation<LevelUpChallengeSkipPopupController, LevelUpChallengeSkipPopupView, VoidType>
    {
        private readonly IAppState _appState;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        public LevelUpChallengeSkipPopupOperation(IOperationContext context, 
                                                  IControllerFactory controllerFactory,
                                                  IAppState appState, 
                                                  ITopButtonsProvider topButtonsProvider,
                                                  ILevelUpChallengeManager levelUpChallengeManager) :
            base(context, controllerFactory)
        {
            _appState = appState;
            _topButtonsProvider = topButtonsProvider;
            _levelUpChallengeManager = levelUpChallengeManager;
        }

        protected override void InitControllerAndView(out LevelUpChallengeSkipPopupController controller, out LevelUpChallengeSkipPopupView view)
        {
            controller = ControllerFactory.Create<LevelUpChallengeSkipPopupController, LevelUpChallengeSkipPopupView>(this);
            view = controller.View;
        }

        /// <summary>
        /// The IsCompleted check prevents a second Complete when back is pressed after collect has
        /// already finished the operation. The key is reported as handled either way.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }

        /// <summary>
        /// Steps run in order: the postponement is awaited, then the inbox is displayed if top
        /// buttons exist, then the base finish runs. A failed postponement stops the later steps.
        /// </summary>
        protected override async Task FinishExecution()
        {
            await _levelUpChallengeManager.PostponeBonus().ConfigureAwait(false);
            _topButtonsProvider.TopButtons?.DisplayInbox();           
            await base.FinishExecution().ConfigureAwait(false);
        }        
    }
}
