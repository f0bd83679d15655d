/*
 * Skip popup controller. Its only action is the collect button, which completes the skip operation
 * with no result. Postponing the bonus happens in the operation's FinishExecution.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeSkipPopupController : OperationControllerBase<LevelUpChallengeSkipPopupOperation, LevelUpChallengeSkipPopupView>
    {        
        public LevelUpChallengeSkipPopupController(LevelUpChallengeSkipPopupView view, LevelUpChallengeSkipPopupOperation operation) : base(view, operation)
        {            
            SetupActionEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, OnCollectClicked);
        }

        private void OnCollectClicked()
        {
            Operation.Complete(VoidType.Value);
        }        
    }
}
