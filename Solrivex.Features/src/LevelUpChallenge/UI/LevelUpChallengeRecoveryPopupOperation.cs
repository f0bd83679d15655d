/*
 * Shows the pending level-up challenge reward in a recovery popup. Every completion here yields
 * false: the back key, the collect button and the close button all finish with false. The
 * controller also completes with false during initialization when the manager has no state, so
 * nothing is displayed in that case.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.LevelUpChallenge.ClientEvents;
using Solrivex.Features.LevelUpChallenge.Services;
using MetroLog;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeRecoveryPopupOperation : PopupOperation<LevelUpChallengeRecoveryPopupController, LevelUpChallengeRecoveryPopupView, bool>
    {
        public LevelUpChallengeRecoveryPopupOperation(IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Consumes the back key and closes the popup with the same false result as the buttons.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(false);
            return true;
        }
    }
    public class LevelUpChallengeRecoveryPopupController : OperationControllerBase<LevelUpChallengeRecoveryPopupOperation, LevelUpChallengeRecoveryPopupView>
    {        
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        public LevelUpChallengeRecoveryPopupController(LevelUpChallengeRecoveryPopupView view, LevelUpChallengeRecoveryPopupOperation operation,                                                      
                                                       ILevelUpChallengeManager levelUpChallengeManager) : base(view, operation)
        {
            _levelUpChallengeManager = levelUpChallengeManager;            
            // Collect and close share one handler, so both buttons end the popup identically.
            SetupActionEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, OnCloseClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseClicked);
        }

        protected override void OnInitialize()
        {
            var lastState = _levelUpChallengeManager.State;
            if (lastState != null)
            {
                // A missing reward amount is displayed as the formatted value 0.
                View.WinTxt.Text = NumberFormatter.Format(_levelUpChallengeManager.State.Reward.Amount.GetValueOrDefault());
            }
            else
            {
                Operation.Complete(false);
            }            
        }

        private void OnCloseClicked()
        {
            Operation.Complete(false);
        }
    }
}
